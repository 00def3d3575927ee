/*
 * Defines the maintenance bill entities. MBHeader extends the work order header with bill and item
 * columns, and the empty subclasses give the same shape separate names for filters, browse rows
 * and items.
 */
namespace HighriseEntityFramework.Bill;

public class MBHeader : WorkOrder.WorkOrderHeader
{
    public int MB_Id { get; set; }
    public string MB_No { get; set; }
    public int WH_ID { get; set; }
    public DateTime Bill_Date { get; set; }
    public int Tax_Scheme_Id { get; set; }
    public decimal Bill_Amount { get; set; }
    public string Item_Name { get; set; }
    public decimal Qty { get; set; }
    public decimal Rate { get; set; }
    /// <summary>
    /// Starts empty, so a bill saved without items gets Bill_Amount 0 and no item rows.
    /// </summary>
    public List<EquipmentServiceRequestItem> Items { get; set; } = [];
}

public class EquipmentRequest : WorkOrder.EquipmentRequest { }
public class EquipmentRequestFilter : WorkOrder.EquipmentRequestFilter { }
public class EquipmentServiceRequest : WorkOrder.EquipmentServiceRequest { }
public class MBHeaderBrowse : MBHeader { }
public class MBBrowseFilter : MBHeader { }
public class MBServiceRequestDetail : MBHeader { }
public class MBBrowseDetailsFilter : MBHeader { }
public class EquipmentServiceRequestItem : MBHeader { }
public class MBBrowseDetailsItemFilter : MBHeader { }
public class ApproveDeleteBillFilter : MBHeader { }
