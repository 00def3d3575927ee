/*
 * Plain row classes for master-data lists such as manufacturers, equipment categories, statutory
 * items, store types, stores and operators. Each one derives from FilterData, either directly or
 * through another list class. That local FilterData adds nothing to
 * HighriseEntityFramework.FilterData, so any of these rows can be passed where a filter is
 * expected.
 */
namespace HighriseEntityFramework.Master;

public class FilterData : HighriseEntityFramework.FilterData { }

public class ManufactureList : FilterData
{
    public int Manufacturer_Id { get; set; }
    public string Manufacturer_Name { get; set; }
}

/// <summary>
/// Adds no members, so it carries exactly the manufacturer id and name under a second type name.
/// </summary>
public class Manufacturer_List : ManufactureList { }

public class EquipmentCategoryList : FilterData
{
    public int Cat_Id { get; set; }
    public string Cat_Name { get; set; }
    public int Cat_type { get; set; }
}

public class EquipmentStatutoryList : FilterData
{
    public int Statutory_Id { get; set; }
    public string Statutory_Name { get; set; }
}

public class StoreTypeList : FilterData
{
    public int Store_Type_Id { get; set; }
    public string Store_Type_Name { get; set; }
}

/// <summary>
/// Inherits the store-type id and name, so each store row also carries its type's fields next to
/// its own id, name and state.
/// </summary>
public class EquipmentStoreList : StoreTypeList
{
    public int Store_Id { get; set; }
    public string Store_Name { get; set; }
    public int State_Id { get; set; }
}

public class OperatorList : FilterData
{
    public int Operator_Id { get; set; }
    public string Operator_Name { get; set; }
    public int Is_Active { get; set; }
}
