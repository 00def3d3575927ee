/*
 * Data access for equipment groups and equipment, per-equipment policy and meter assignments, and
 * the Ern return flow. Saves use replace into with nullif(id, 0): an id of 0 inserts a new row and
 * a nonzero id overwrites that row. Reads map rows into the entity classes by column name. Paged
 * lists share the Page suffix, and the ERN lookup borrows AllocationDL.Open.
 */
using HighriseEntityFramework;
using HighriseEntityFramework.Master;

namespace DataAccessLayer;

public class EquipmentDL
{
    /// <summary>
    /// PageIndex counts from 1. PageIndex 3 with PageSize 20 gives limit 20 offset 40, which is
    /// rows 41 to 60.
    /// </summary>
    public const string Page = " limit @PageSize offset (@PageIndex - 1) * @PageSize";

    public List<Equipment_Group> GetAllEquipmentGroup(EquipmentGroupFilter f) => GetList<Equipment_Group>("select * from Equipment_Group where GUID = @GUID", f);
    public List<Equipment_AssetDetils> GetAllEquipmentDeails_Bygroup(EquipmentGroupFilter f) => GetList<Equipment_AssetDetils>("select * from Equipment where Group_Id = @Group_Id", f);
    /// <summary>
    /// nullif turns Group_Id 0 into null, so SQLite assigns a fresh key. Any other value makes
    /// replace remove the row with that key and write the new values in its place. Returns the key
    /// of the written row.
    /// </summary>
    public int SaveEqiupmentGroup(Equipment_Group g) => ExecuteScalar<int>("replace into Equipment_Group values(nullif(@Group_Id, 0), @Group_Name, @GUID) returning Group_Id", g);
    public int DeleteEquipmentGroup(Equipment_Group g) => ExecuteNonQuery("delete from Equipment_Group where Group_Id = @Group_Id", g);
    public int DeleteEquipmentMaster(Equipment_Master m) => ExecuteNonQuery("delete from Equipment where Equip_Id = @Equip_Id", m);
    public List<ComapnyList> GetComapnyList(int GUID) => GetList<ComapnyList>("select * from Company where GUID = @GUID", new { GUID });
    public List<Asset_List> GetAsset_List(int Company_No) => GetList<Asset_List>("select * from Asset where Company_No = @Company_No", new { Company_No });
    public string SaveEquipment_Master(Equipment_Master m) => ExecuteScalar<string>("replace into Equipment values(nullif(@Equip_Id, 0), @Equip_Name, @Group_Id, @GUID) returning Equip_Id", m);
    /// <summary>
    /// Delegates to MasterServicesDL.InsertUpdateManufacture and parses the returned string key.
    /// int.Parse throws if that result is null or not numeric.
    /// </summary>
    public int SaveManufacturer(Manufacturer_List m) => int.Parse(new MasterServicesDL().InsertUpdateManufacture(m));

    /// <summary>
    /// Two result sets come back in order: the equipment row, then its allocations, newest
    /// Allocation_Id first.
    /// </summary>
    public List<List<object>> GetEquipmentDetails(EquipmentAllocation f) =>
        GetResultSets("select * from Equipment where Equip_Id = @Equip_Id; select * from Allocation where Equip_Id = @Equip_Id order by Allocation_Id desc", f);
    public List<GrnAllocationData> GetGrnAllocationData(GrnAllocationFilter f) => GetList<GrnAllocationData>("select * from Ern where GUID = @GUID and WH_ID = @WH_ID", f);
    /// <summary>
    /// For each entry, one batch marks its allocation returned and inserts the matching Ern row,
    /// and the new Ern_Id is written back onto that entry. Entries run one after another, so a
    /// failure midway leaves the earlier ones saved. An empty list runs no SQL, and the same list
    /// instance is returned.
    /// </summary>
    public List<ErnAllocation> SaveErnAllocation(ERNAllocationList l)
    {
        foreach (var e in l)
            e.Ern_Id = ExecuteScalar<int>("update Allocation set Is_Returned = 1 where Allocation_Id = @Allocation_Id; "
                + "insert into Ern values(null, @Allocation_Id, @WH_ID, @Ern_Date, @GUID) returning Ern_Id", e);
        return l;
    }
    /// <summary>
    /// The left join keeps allocations that have no Ern row. Their Ern_Date is then null, which the
    /// nullable Ern_Date property accepts.
    /// </summary>
    public List<EquipmentTrackingData> GetEquipTrackingData(EquipmentTrackingFilter f) =>
        GetList<EquipmentTrackingData>("select a.*, Ern_Date from Allocation a left join Ern using(Allocation_Id) where Equip_Id = @Equip_Id order by Allocation_Id", f);
    /// <summary>
    /// Open plus the equipment condition lists this equipment's allocations that are still out
    /// (Is_Returned = 0).
    /// </summary>
    public List<ErnDataList> Get_EquipmentDet_ForERN_FromQRCode(int Equip_Id) => GetList<ErnDataList>(AllocationDL.Open + "Equip_Id = @Equip_Id", new { Equip_Id });

    public List<PolicyMaster> GetPolicyMasterData(int GUID) => GetList<PolicyMaster>("select * from PolicyMaster where GUID = @GUID", new { GUID });
    public List<PolicyDetails> GetEquipmentPolicyDetails(int EqupId, int PageIndex, int PageSize) =>
        GetList<PolicyDetails>("select * from EquipmentPolicy where Equip_Id = @EqupId" + Page, new { EqupId, PageIndex, PageSize });
    /// <summary>
    /// Follows the same zero-means-new rule as the other saves, keyed on Policy_Detail_Id.
    /// From_Date and To_Date come from the FilterData base.
    /// </summary>
    public string SavePolicyDetails(PolicyDetails p) => ExecuteScalar<string>("replace into EquipmentPolicy values(nullif(@Policy_Detail_Id, 0), @Equip_Id, @Policy_Id, "
        + "@Policy_No, @From_Date, @To_Date) returning Policy_Detail_Id", p);
    public int DeletePolicyDetails(PolicyDetails p) => ExecuteNonQuery("delete from EquipmentPolicy where Policy_Detail_Id = @Policy_Detail_Id", p);
    public List<MeterMaster> GetMeterMasterData(int GUID) => GetList<MeterMaster>("select * from MeterMaster where GUID = @GUID", new { GUID });
    public List<MeterAllocation> GetEquipmentMeterDetails(int EqupId, int PageIndex, int PageSize) =>
        GetList<MeterAllocation>("select * from MeterAllocation where Equip_Id = @EqupId" + Page, new { EqupId, PageIndex, PageSize });
    /// <summary>
    /// Stores the meter's starting reading. OperationDL falls back to Initial_Reading when a meter
    /// has no logbook reading yet.
    /// </summary>
    public int SaveMeterDetails(MeterAllocation m) =>
        ExecuteScalar<int>("replace into MeterAllocation values(nullif(@Meter_Allocation_Id, 0), @Equip_Id, @Meter_Id, @Initial_Reading) returning Meter_Allocation_Id", m);
    public int DeleteMeterDetails(MeterAllocation m) => ExecuteNonQuery("delete from MeterAllocation where Meter_Allocation_Id = @Meter_Allocation_Id", m);
}
