/*
 * Turns approved service requests into work orders, then approves, cancels and allocates them.
 * Pending requests are found by exclusion, and a save rewrites the order's detail lines.
 * Allocation creates open Allocation rows and marks the order, so it takes effect once.
 */
using HighriseEntityFramework.WorkOrder;

namespace DataAccessLayer;

public class WorkOrderDL
{
    /// <summary>
    /// A request stays pending while it is approved and on no uncancelled work order, so cancelling
    /// an order makes its requests pending again.
    /// </summary>
    const string Pending = " from ServiceRequest where Is_Approved = 1 and SR_Id not in (select SR_Id from WorkOrderDetail join WorkOrder using(WO_Id) where Is_Cancelled = 0)";

    public List<EquipmentRequest> GetEquipmentRequestData(EquipmentRequestFilter f) =>
        GetList<EquipmentRequest>("select Equip_Id, count(*) Request_Count" + Pending + " and GUID = @GUID and Project_Id = @Project_Id group by Equip_Id", f);
    public List<EquipmentServiceRequest> GetEquipmentServiceRequestData(EquipmentRequestFilter f) => GetList<EquipmentServiceRequest>("select *" + Pending + " and Equip_Id = @Equip_Id", f);
    public List<EquipmentServiceRequest> GetEquipmentServiceRequestDataForWO(ServiceRequestFilter f) =>
        GetList<EquipmentServiceRequest>("select *" + Pending + " and GUID = @GUID and Project_Id = @Project_Id", f);

    public string SaveWo(WorkOrderHeader h)
    {
        // Details go first, so a resave keeps only h.Details. WO_Id 0 inserts a new order whose
        // three flag columns start at 0.
        var w = GetList<WorkOrderHeader>("delete from WorkOrderDetail where WO_Id = @WO_Id; "
            + "replace into WorkOrder values(nullif(@WO_Id, 0), @Contractor_Id, @Project_Id, @WO_Date, 0, 0, 0, @GUID) returning WO_Id, WO_No", h)[0];
        h.Details.ForEach(d => d.WO_Id = w.WO_Id);
        ExecuteNonQuery("insert into WorkOrderDetail values(@WO_Id, @SR_Id, @Amount)", h.Details);
        return w.WO_No;
    }
    public List<WorkOrderHeaderBrowse> GetWOBrowseData(WOBrowseFilter f) => GetList<WorkOrderHeaderBrowse>("select * from WorkOrder where GUID = @GUID and @Contractor_Id in (0, Contractor_Id)", f);
    public List<WODetails> GetWODetailsData(WODetailsFilter f) => GetList<WODetails>("select * from WorkOrderDetail where WO_Id = @WO_Id", f);
    /// <summary>
    /// Is_Cancel 1 cancels only while the order is not allocated; any other value approves only
    /// while it is not cancelled. The string is the affected row count, 0 when the guard failed.
    /// </summary>
    public string ApproveCancelWO(ApproveCancelWOFilter f) => ExecuteNonQuery(f.Is_Cancel == 1 ? "update WorkOrder set Is_Cancelled = 1 where WO_Id = @WO_Id and Is_Allocated = 0"
        : "update WorkOrder set Is_Approved = 1 where WO_Id = @WO_Id and Is_Cancelled = 0", f).ToString();
    /// <summary>
    /// Inserts one open type-1 allocation per distinct equipment on the order's requests, then sets
    /// Is_Allocated; three requests on two machines give two rows. Both statements share the same
    /// guard, so a second call adds nothing. Type 1 rows are the ones
    /// AllocationDL.GetWODetails_ForERNData reads.
    /// </summary>
    public int AllocateWO(AllocateWOFilter f) => ExecuteNonQuery("insert into Allocation(Allocation_Type_Id, Equip_Id, Project_Id, Contractor_Id, WO_Id, Allocation_Date, Is_Returned, GUID) "
        + "select distinct 1, Equip_Id, w.Project_Id, Contractor_Id, WO_Id, @Allocation_Date, 0, w.GUID from WorkOrder w join WorkOrderDetail using(WO_Id) join ServiceRequest using(SR_Id) "
        + "where WO_Id = @WO_Id and w.Is_Approved = 1 and Is_Cancelled = 0 and Is_Allocated = 0; "
        + "update WorkOrder set Is_Allocated = 1 where WO_Id = @WO_Id and Is_Approved = 1 and Is_Cancelled = 0 and Is_Allocated = 0", f);
}
