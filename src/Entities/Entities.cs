namespace HighriseEntityFramework;

public class FilterData
{
    public int GUID { get; set; }
}

public class Equipment_Group
{
    public int Group_Id { get; set; }
    public string Group_Name { get; set; }
    public int GUID { get; set; }
}

public class EquipmentGroupFilter : Equipment_Group { }
public class Equipment_Master : Equipment_Group
{
    public int Equip_Id { get; set; }
    public string Equip_Name { get; set; }
}

public class Equipment_AssetDetils : Equipment_Master { }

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

public class PolicyMaster
{
    public int Policy_Id { get; set; }
    public string Policy_Name { get; set; }
}

public class PolicyDetails : PolicyMaster
{
    public int Policy_Detail_Id { get; set; }
    public int Equip_Id { get; set; }
    public string Policy_No { get; set; }
    public DateTime From_Date { get; set; }
    public DateTime To_Date { get; set; }
}

public class MeterMaster
{
    public int Meter_Id { get; set; }
    public string Meter_Name { get; set; }
}

public class MeterAllocation : MeterMaster
{
    public int Meter_Allocation_Id { get; set; }
    public int Equip_Id { get; set; }
    public decimal Initial_Reading { get; set; }
}

public class EquipmentAllocation
{
    public int Allocation_Id { get; set; }
    public string Challan_No { get; set; }
    public int Allocation_Type_Id { get; set; }
    public int Equip_Id { get; set; }
    public int Project_Id { get; set; }
    public int Contractor_Id { get; set; }
    public int WH_ID { get; set; }
    public int WO_Id { get; set; }
    public DateTime Allocation_Date { get; set; }
    public int Is_Returned { get; set; }
    public int GUID { get; set; }
    public int Ern_Id { get; set; }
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
public class ERNAllocationList : List<ErnAllocation> { }
public class EquipmentTrackingData : EquipmentAllocation { }
public class EquipmentTrackingFilter : EquipmentAllocation { }
public class ErnDataList : EquipmentAllocation { }
