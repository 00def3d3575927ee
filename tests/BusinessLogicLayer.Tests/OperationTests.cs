/*
 * Tests OperationBL against seeded data. Material issues must move stock, and logbooks are saved
 * with meter readings and work-done lines, then read, browsed, exported and deleted.
 */
using HighriseEntityFramework;

public class OperationTests
{
    readonly OperationBL bl = new();

    [Fact]
    public void IssuedMaterialFollowsTheStock()
    {
        Db.New();
        // Store 1 starts with 20 units of material 5.
        ExecuteNonQuery("insert into MaterialCategory values(2, 'Oils', 1); insert into Material values(5, 'Oil', 2, 1); insert into MaterialStock values(1, 5, 20)");
        Equal("Oils", bl.GetMaterialCateDetails(1, 5)[0].Mcat_Name);
        var issue = new EquipmentMaterialIssue { StoreNo = 1, MaterialNo = 5, Equip_Id = 3, Qty = 4 };
        bl.InsertUpdateIssueMaterial([issue]);
        issue.Issue_Id = Single(bl.GetMaterialIssueBrowse(new() { Equip_Id = 3 })).Issue_Id;
        issue.Qty = 6;
        // Editing the issue from 4 to 6 leaves stock at 14 (20 − 6), not 10, so an update replaces
        // the earlier quantity instead of adding to it.
        Equal(("1", 14m), (bl.InsertUpdateIssueMaterial([issue]), bl.GetMaterialStockdetails(1, 5)[0].Stock));
        // Deleting the issue puts its 6 units back, restoring 20.
        Equal(("1", 20m), (bl.DeleteIssueMaterial(issue), bl.GetMaterialStockdetails(1, 5)[0].Stock));
    }

    [Fact]
    public void LogbookIsSavedReadBrowsedExportedAndDeleted()
    {
        Db.New();
        ExecuteNonQuery("insert into Project values(7, 'North', 1); insert into Equipment values(3, 'TC', 1, 0); insert into Allocation(Equip_Id, Project_Id, Is_Returned) values(3, 7, 0);"
            + "insert into MeterAllocation values(1, 3, 2, 100); insert into ServiceRequestMaster(SRMId, Equip_Id) values(1, 3); insert into SRMDetail values(1, 1, 'Oil', 2), (2, 1, 'Grease', 2)");
        Equal(("TC", "TC", "North", 2), (bl.GetLogbookEquipmentList(new() { Project_Id = 7 })[0].Equip_Name, bl.GetEquipmentDetails(new() { Equip_Id = 3 })[0].Equip_Name,
            bl.GetCurrentProjectByEquipmentId(3)[0].Project_Name, bl.GetTaskDetails(3, 2).Count));
        var log = new LogBookList { Equip_Id = 3, Project_Id = 7 };
        log.Logbook_Id = int.Parse(bl.InsertUpdateLogbook(log));
        bl.InsertUpdateLogbookMeterReading([new() { Logbook_Id = 1, Meter_Allocation_Id = 1, Reading = 90 }]);
        // A second reading for the same logbook and meter replaces the first, so only 130 remains.
        bl.InsertUpdateLogbookMeterReading([new() { Logbook_Id = 1, Meter_Allocation_Id = 1, Reading = 130 }]);
        bl.InsertUpdateLogbookWorkDone([new() { Logbook_Id = 1, SRM_Detail_Id = 1, Task_Status = 1 }, new() { Logbook_Id = 1, SRM_Detail_Id = 2, Task_Status = 2 }]);
        Equal((1, 130m, 2), (bl.GetLogbookEquipmentDetails(log).Count, Single(bl.GetLogbookEquipmentMeterDetails(log)).Reading, bl.GetLogbookEquipmentTaskDetails(log).Count));
        // The meter details show the logged 130, while the allocated-meter list still shows the
        // 100 seeded on MeterAllocation.
        Equal((130m, 100m), (bl.GetMeterDetails(1, 0)[0].Last_Reading, bl.GetEquipAllocatedMeterList(8, 3, 0)[0].Last_Reading));
        // The text "rea" matches "Grease" but not "Oil", so this search returns only the second
        // task.
        Equal(("Grease", 1), (Single(bl.GetLogBookTaskList(7, 3, 0, 2, "rea", 1, 5)).Task_Name, bl.GetLogBookTaskList(7, 3, 0, 0, "", 2, 1).Count));
        // The browse count of 1 comes first, followed by the row count of each export set.
        Equal([1, 1, 1, 2], bl.GetLogBookExportData(log).Select(s => s.Count).Prepend(bl.GetLogBookBrowseDetails(log).Count));
        // "4" matches the one logbook, one meter reading and two work-done rows saved above.
        Equal(("4", 0), (bl.DeleteLogbook(log), bl.GetLogBookBrowseDetails(log).Count));
    }
}
