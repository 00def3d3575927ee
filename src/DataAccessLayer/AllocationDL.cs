/*
 * Queries and inserts Allocation rows through the GetList and ExecuteScalar helpers, with the
 * filter objects supplying the named parameters.
 */
using HighriseEntityFramework;

namespace DataAccessLayer;

public class AllocationDL
{
    /// <summary>
    /// Selects allocations not yet returned. The text ends with "and " so the caller appends one
    /// more condition, and EquipmentDL.Get_EquipmentDet_ForERN_FromQRCode reuses it.
    /// </summary>
    public const string Open = "select * from Allocation where Is_Returned = 0 and ";

    public List<EquipmentAllocationBrowseData> GetEquipAllocationBrowseData(EquipmentAllocationFilter f) =>
        GetList<EquipmentAllocationBrowseData>("select * from Allocation where GUID = @GUID and @Project_Id in (0, Project_Id)", f);
    /// <summary>
    /// The null first value lets SQLite assign the key. The new row starts with Is_Returned 0, so
    /// the Open queries pick it up.
    /// </summary>
    public string SaveEquipmentAllocation(EquipmentAllocation a) => ExecuteScalar<string>("insert into Allocation values(null, @Allocation_Type_Id, @Equip_Id, @Project_Id, "
        + "@Contractor_Id, @WH_ID, @WO_Id, @Allocation_Date, 0, @GUID) returning Challan_No", a);
    public List<WoERNDetails> GetWODetails_ForERNData(ERNDetailsFilter f) => GetList<WoERNDetails>(Open + "Allocation_Type_Id = 1 and Contractor_Id = @Contractor_Id and @WO_Id in (0, WO_Id)", f);
    public List<allocationERNDetails> GetAllocateStoreDetails_ForERNData(ERNDetails_ReturnfromEquipStoreFilter f) => GetList<allocationERNDetails>(Open + "WH_ID = @WH_ID", f);
}
