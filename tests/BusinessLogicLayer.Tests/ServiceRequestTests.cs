/// <summary>
/// Tests ServiceRequestBl for requests, which are numbered, approved and deleted only while
/// unapproved, and for maintenance schedules, whose lines are replaced on each save.
/// </summary>
public class ServiceRequestTests
{
    readonly ServiceRequestBl bl = new();

    [Fact]
    public void RequestsAreSavedBrowsedApprovedAndOnlyUnapprovedDeleted()
    {
        Db.New();
        ExecuteNonQuery("insert into Users(UserName) values('asha')");
        // The three maintenance types and three frequencies are not inserted here, so they must
        // come from the schema script.
        Equal((3, 3, "asha"), (bl.GetMaintenanceTypeList().Count, bl.GetFrequencyList().Count, bl.ServiceRequestUsersList()[0].UserName));
        Equal("SR/1", bl.SaveServiceRequest(new() { Project_Id = 7 }));
        bl.SaveServiceRequest(new() { Project_Id = 8 });
        Equal(("1", 1), (bl.ApproveServiceRequest(new() { SR_Id = 1 }), Single(bl.GetServiceRequestBrowseData(new() { Project_Id = 7 })).Is_Approved));
        // Deleting the approved request 1 returns 0 and keeps it, while the unapproved request 2
        // is removed, so one request is left.
        Equal((0, 1, 1), (bl.DeleteServiceRequest(new() { SR_Id = 1 }), bl.DeleteServiceRequest(new() { SR_Id = 2 }), bl.GetServiceRequestBrowseData(new()).Count));
    }

    [Fact]
    public void ScheduleIsSavedWithItsLinesReplacedAndDeleted()
    {
        Db.New();
        var h = new HighriseEntityFramework.ServiceRequest.ServiceRequestMasterHeader { Equip_Id = 3, Details = [new(), new() { Task_Name = "Oil" }] };
        h.SRMId = bl.SaveServiceRequestMaster(h);
        // Dropping the first line and saving again should leave only the "Oil" line, so the save
        // replaces the stored lines.
        h.Details.RemoveAt(0);
        Equal((1, "Oil", 1, 1), (bl.SaveServiceRequestMaster(h), Single(bl.GetSRMDetails(1, 0)).Task_Name, bl.GetServiceRequestMasterList(0, 3).Count, bl.GetServiceRequestMasterBrowseData(new()).Count));
        Equal((2, 0), (bl.DeleteServiceRequestMaster(new() { SRMId = 1 }), bl.GetServiceRequestMasterBrowseData(new()).Count));
    }
}
