/*
 * Builds maintenance bills from approved work orders. It lists a contractor's billable service
 * requests, saves a bill header with its items, and browses, approves or deletes bills. A save
 * computes the item total in C#, lets SQL add tax, then rewrites all items under the returned bill
 * id.
 */
using HighriseEntityFramework.Bill;

namespace DataAccessLayer;

public class MaintenanceBillDL
{
    /// <summary>
    /// Billable lines belong to approved, uncancelled work orders of the contractor whose service
    /// request is on no bill item yet. Billing a request therefore drops it from these lists.
    /// </summary>
    const string Billable = " from WorkOrderDetail join WorkOrder w using(WO_Id) join ServiceRequest s using(SR_Id) where w.Is_Approved = 1 and Is_Cancelled = 0 "
        + "and SR_Id not in (select SR_Id from MaintenanceBillItem) and Contractor_Id = @Contractor_Id";

    public List<EquipmentRequest> GetMaintenanceBillData(EquipmentRequestFilter f) => GetList<EquipmentRequest>("select Equip_Id, count(*) Request_Count" + Billable + " group by Equip_Id", f);
    /// <summary>
    /// Equip_Id 0 lists the billable requests of every equipment.
    /// </summary>
    public List<EquipmentServiceRequest> GetMaintenanceBillDetailsData(EquipmentRequestFilter f) =>
        GetList<EquipmentServiceRequest>("select s.*, WO_Id, Amount" + Billable + " and @Equip_Id in (0, Equip_Id)", f);

    public string SaveMaintenanceBill(MBHeader h)
    {
        // Example: items 2 x 50 and 1 x 100 give Bill_Amount 200.
        h.Bill_Amount = h.Items.Sum(i => i.Qty * i.Rate);
        // Old items are deleted first, so a resave starts clean, and MB_Id 0 inserts a new bill.
        // The stored amount adds tax, and total() gives 0 when the scheme has no rows. With rates
        // 5 and 12, the 200 above is stored as 234, while h.Bill_Amount stays 200.
        var b = GetList<MBHeader>("delete from MaintenanceBillItem where MB_Id = @MB_Id; replace into MaintenanceBill values(nullif(@MB_Id, 0), @WO_Id, @Contractor_Id, @Project_Id, "
            + "@WH_ID, @Bill_Date, @Tax_Scheme_Id, @Bill_Amount * (1 + (select total(Tax_Percent) from TaxSchemeDetail where Tax_Scheme_Id = @Tax_Scheme_Id) / 100), 0, @GUID) "
            + "returning MB_Id, MB_No", h)[0];
        h.Items.ForEach(i => i.MB_Id = b.MB_Id);
        // Dapper runs this insert once per item, storing Amount as Qty times Rate.
        ExecuteNonQuery("insert into MaintenanceBillItem values(@MB_Id, @SR_Id, @Item_Name, @Qty, @Rate, @Qty * @Rate)", h.Items);
        return b.MB_No;
    }
    public List<MBHeaderBrowse> GetMaintenanceBillDataForBrowse(MBBrowseFilter f) =>
        GetList<MBHeaderBrowse>("select * from MaintenanceBill where GUID = @GUID and @Contractor_Id in (0, Contractor_Id)", f);
    /// <summary>
    /// Sums item amounts per service request of one bill.
    /// </summary>
    public List<MBServiceRequestDetail> GetMaintenanceBillDetailsDataForBrowse(MBBrowseDetailsFilter f) =>
        GetList<MBServiceRequestDetail>("select MB_Id, SR_Id, sum(Amount) Amount from MaintenanceBillItem where MB_Id = @MB_Id group by SR_Id", f);
    public List<EquipmentServiceRequestItem> GetMaintenanceBillItemData(MBBrowseDetailsItemFilter f) =>
        GetList<EquipmentServiceRequestItem>("select * from MaintenanceBillItem where MB_Id = @MB_Id and SR_Id = @SR_Id", f);
    public string ApproveBill(ApproveDeleteBillFilter f) => ExecuteNonQuery("update MaintenanceBill set Is_Approved = 1 where MB_Id = @MB_Id", f).ToString();
    /// <summary>
    /// Items go first. Both deletes require Is_Approved = 0, so an approved bill keeps its header
    /// and items and the call returns 0.
    /// </summary>
    public int DeleteBill(ApproveDeleteBillFilter f) => ExecuteNonQuery("delete from MaintenanceBillItem where MB_Id in (select MB_Id from MaintenanceBill where MB_Id = @MB_Id and Is_Approved = 0); "
        + "delete from MaintenanceBill where MB_Id = @MB_Id and Is_Approved = 0", f);
}
