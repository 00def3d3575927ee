/*
 * Entity classes that serve both as Dapper parameter objects, whose property names match the
 * @names in the SQL, and as row types mapped by column name. FilterData holds the shared filter
 * fields, and each family adds its own columns. Empty subclasses reuse a shape under another name.
 * The List subclasses are passed as parameters so Dapper runs a statement once per element.
 */
namespace HighriseEntityFramework;

public class FilterData
{
    public int GUID { get; set; }
    public int Project_Id { get; set; }
    public int Equip_Id { get; set; }
    public int Logbook_Id { get; set; }
    /// <summary>
    /// Forms the inclusive between range of the logbook filter, and PolicyDetails saves these dates
    /// as its own columns.
    /// </summary>
    public DateTime From_Date { get; set; }
    public DateTime To_Date { get; set; }
}

public class EquipmentMaterialIssue : FilterData
{
    public int Issue_Id { get; set; }
    public int StoreNo { get; set; }
    public int MaterialNo { get; set; }
    public decimal Qty { get; set; }
    public DateTime Issue_Date { get; set; }
    /// <summary>
    /// Filled by the computed Stock column of GetMaterialStockdetails, not by a stored column.
    /// </summary>
    public decimal Stock { get; set; }
    public int McatId { get; set; }
    public string Mcat_Name { get; set; }
}

public class MaterialStockdetails : EquipmentMaterialIssue { }
public class MaterialCategoryFromMaterial : EquipmentMaterialIssue { }
public class EquipmentMaterialIssueBrowse : EquipmentMaterialIssue { }
/// <summary>
/// Passed whole to InsetUpdateIssueMaterial, which runs one replace per element.
/// </summary>
public class EquipmentMaterialIssueLst : List<EquipmentMaterialIssue> { }

public class LogBookList : FilterData
{
    public DateTime Log_Date { get; set; }
    public int Operator_Id { get; set; }
    public int Meter_Allocation_Id { get; set; }
    public int Meter_Id { get; set; }
    public decimal Reading { get; set; }
    /// <summary>
    /// Filled by the meter queries' computed value: the latest logbook reading, or Initial_Reading
    /// when there is none.
    /// </summary>
    public decimal Last_Reading { get; set; }
    public int SRM_Detail_Id { get; set; }
    public string Task_Name { get; set; }
    public int Task_Status { get; set; }
    public string Project_Name { get; set; }
}

public class LogBookDetails : LogBookList { }
public class LogBookMeterReading : LogBookList { }
public class LogBookWorkDone : LogBookList { }
/// <summary>
/// Each element's Logbook_Id drives its own delete in the logbook child saves, so a list spanning
/// several logbooks clears the rows of each.
/// </summary>
public class LogBookMeterReadingLst : List<LogBookMeterReading> { }
public class LogBookWorkDoneLst : List<LogBookWorkDone> { }
public class MeterDetailsList : LogBookList { }
public class MeterDetails : LogBookList { }
public class TaskDetails : LogBookList { }
public class Equipment_Location : LogBookList { }

public class Equipment_Group : FilterData
{
    public int Group_Id { get; set; }
    public string Group_Name { get; set; }
}

public class EquipmentGroupFilter : Equipment_Group { }
/// <summary>
/// Inherits Group_Id and GUID, which SaveEquipment_Master binds along with Equip_Id from
/// FilterData.
/// </summary>
public class Equipment_Master : Equipment_Group
{
    public string Equip_Name { get; set; }
}

public class Equipment_AssetDetils : Equipment_Master { }
public class LogbookEquipmentList : Equipment_Master { }
public class EquipmentDetails : Equipment_Master { }

/// <summary>
/// Not derived from FilterData; its queries take anonymous parameter objects.
/// </summary>
public class ComapnyList
{
    public int Company_No { get; set; }
    public string Company_Name { get; set; }
}

public class Asset_List : ComapnyList
{
    public int Asset_Id { get; set; }
    public string Asset_Name { get; set; }
}

public class PolicyMaster : FilterData
{
    public int Policy_Id { get; set; }
    public string Policy_Name { get; set; }
}

public class PolicyDetails : PolicyMaster
{
    public int Policy_Detail_Id { get; set; }
    public string Policy_No { get; set; }
}

public class MeterMaster : FilterData
{
    public int Meter_Id { get; set; }
    public string Meter_Name { get; set; }
}

/// <summary>
/// Combines the meter master fields with one meter's assignment to equipment and its starting
/// reading.
/// </summary>
public class MeterAllocation : MeterMaster
{
    public int Meter_Allocation_Id { get; set; }
    public decimal Initial_Reading { get; set; }
}

/// <summary>
/// Holds one allocation row, plus Ern_Id and Ern_Date for return data.
/// </summary>
public class EquipmentAllocation : FilterData
{
    public int Allocation_Id { get; set; }
    public string Challan_No { get; set; }
    public int Allocation_Type_Id { get; set; }
    public int Contractor_Id { get; set; }
    public int WH_ID { get; set; }
    public int WO_Id { get; set; }
    public DateTime Allocation_Date { get; set; }
    public int Is_Returned { get; set; }
    public int Ern_Id { get; set; }
    /// <summary>
    /// Nullable because the tracking query's left join yields null for allocations with no Ern row.
    /// </summary>
    public DateTime? Ern_Date { get; set; }
}

public class EquipmentAllocationBrowseData : EquipmentAllocation { }
public class EquipmentAllocationFilter : EquipmentAllocation { }
public class WoERNDetails : EquipmentAllocation { }
public class ERNDetailsFilter : EquipmentAllocation { }
public class allocationERNDetails : EquipmentAllocation { }
public class ERNDetails_ReturnfromEquipStoreFilter : EquipmentAllocation { }
public class GrnAllocationData : EquipmentAllocation { }
public class GrnAllocationFilter : EquipmentAllocation { }
public class ErnAllocation : EquipmentAllocation { }
/// <summary>
/// Passed to SaveErnAllocation, which fills in each element's Ern_Id.
/// </summary>
public class ERNAllocationList : List<ErnAllocation> { }
public class EquipmentTrackingData : EquipmentAllocation { }
public class EquipmentTrackingFilter : EquipmentAllocation { }
public class ErnDataList : EquipmentAllocation { }
