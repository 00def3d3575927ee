/*
 * WorkOrderHeader extends ServiceRequest with work-order fields such as number, contractor,
 * amount, flags and lines, so one row can hold request and order columns together. The empty
 * subclasses only give rows and filters distinct type names.
 */
namespace HighriseEntityFramework.WorkOrder;

public class WorkOrderHeader : ServiceRequest.ServiceRequest
{
    public int WO_Id { get; set; }
    public string WO_No { get; set; }
    public int Contractor_Id { get; set; }
    public DateTime WO_Date { get; set; }
    public int Is_Cancelled { get; set; }
    public int Is_Allocated { get; set; }
    public int Is_Cancel { get; set; }
    public decimal Amount { get; set; }
    public int Request_Count { get; set; }
    /// <summary>
    /// Each line is itself a WorkOrderHeader, so lines reuse request fields; the tests set only
    /// SR_Id and Amount per line.
    /// </summary>
    public List<WODetails> Details { get; set; } = [];
}

public class EquipmentRequest : WorkOrderHeader { }
public class EquipmentRequestFilter : WorkOrderHeader { }
public class EquipmentServiceRequest : WorkOrderHeader { }
public class WorkOrderHeaderBrowse : WorkOrderHeader { }
public class WOBrowseFilter : WorkOrderHeader { }
public class WODetails : WorkOrderHeader { }
public class WODetailsFilter : WorkOrderHeader { }
public class ApproveCancelWOFilter : WorkOrderHeader { }
/// <summary>
/// Has the same simple name as ServiceRequest.ServiceRequestFilter, so code importing both
/// namespaces must qualify it.
/// </summary>
public class ServiceRequestFilter : ServiceRequest.ServiceRequestFilter { }
public class AllocateWOFilter : EquipmentAllocation { }
