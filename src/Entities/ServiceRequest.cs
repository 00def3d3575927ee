/*
 * One flat ServiceRequest class holds the fields for service requests, maintenance schedules (SRM
 * lines with task and frequency), maintenance types and users. The many empty subclasses add no
 * data and only give rows and filters their own type names. ServiceRequestMasterHeader is the one
 * subclass with extra state: a list of schedule detail lines. WOList sits in this namespace but
 * derives from WorkOrder.WorkOrderHeader, which itself derives from ServiceRequest, so the two
 * namespaces reference each other.
 */
namespace HighriseEntityFramework.ServiceRequest;

public class ServiceRequest
{
    public int SR_Id { get; set; }
    public string SR_No { get; set; }
    public int Equip_Id { get; set; }
    public int Project_Id { get; set; }
    public int SR_Type_Id { get; set; }
    public int Maintenance_Type_Id { get; set; }
    public string Maintenance_Type_Name { get; set; }
    public string Description { get; set; }
    public int Requested_By { get; set; }
    public DateTime SR_Date { get; set; }
    /// <summary>
    /// Kept as an int flag; the tests expect 1 once ApproveServiceRequest has run.
    /// </summary>
    public int Is_Approved { get; set; }
    public int GUID { get; set; }
    public int User_Id { get; set; }
    public string UserName { get; set; }
    public int SRMId { get; set; }
    public string SRM_Name { get; set; }
    public int Frequency_Id { get; set; }
    public string Frequency_Name { get; set; }
    public int SRM_Detail_Id { get; set; }
    public string Task_Name { get; set; }
    public int Meter_Id { get; set; }
}

public class Maintenance_Type_List : ServiceRequest { }
public class Frequency : ServiceRequest { }
public class ServiceReqMaster : ServiceRequest { }
public class ServiceReqMasterDetails : ServiceRequest { }
public class ServiceRequestMasterHeader : ServiceRequest
{
    /// <summary>
    /// Starts as an empty list, so a header built without lines has no null Details to guard
    /// against.
    /// </summary>
    public List<ServiceReqMasterDetails> Details { get; set; } = [];
}

public class ServiceRequestMasterBrowse : ServiceRequest { }
public class ServiceRequestMasterFilter : ServiceRequest { }
public class ServiceRequestHeader : ServiceRequest { }
public class ServiceRequestBrowse : ServiceRequest { }
public class ServiceRequestFilter : ServiceRequest { }
public class ServiceRequestApproveFilter : ServiceRequest { }
public class ServiceRequestDeleteFilter : ServiceRequest { }
/// <summary>
/// Because WorkOrderHeader extends ServiceRequest, a WOList row carries both request and work-order
/// columns.
/// </summary>
public class WOList : WorkOrder.WorkOrderHeader { }
