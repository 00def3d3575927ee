/*
 * Gives create, read, update and delete access to six GUID-scoped master tables: manufacturers,
 * equipment categories, statutory entries, stores, store types and operators. Each table has a
 * list filtered by GUID, a save and a delete. Saves use replace into with nullif(id, 0) and return
 * the written key as a string. Deletes return the affected row count as a string.
 */
using HighriseEntityFramework.Master;

namespace DataAccessLayer;

public class MasterServicesDL
{
    public List<ManufactureList> GetManufactureList(FilterData f) => GetList<ManufactureList>("select * from Manufacturer where GUID = @GUID", f);
    /// <summary>
    /// Manufacturer_Id 0 becomes null, so SQLite picks a new key, which comes back as text such as
    /// 7. A nonzero id replaces that row. EquipmentDL.SaveManufacturer parses this value back to
    /// int.
    /// </summary>
    public string InsertUpdateManufacture(ManufactureList m) => ExecuteScalar<string>("replace into Manufacturer values(nullif(@Manufacturer_Id, 0), @Manufacturer_Name, @GUID) returning Manufacturer_Id", m);
    /// <summary>
    /// Returns 1 when the row existed and 0 when it did not.
    /// </summary>
    public string DeleteManufacture(ManufactureList m) => ExecuteNonQuery("delete from Manufacturer where Manufacturer_Id = @Manufacturer_Id", m).ToString();
    public List<EquipmentCategoryList> GetEquipmentCategoryList(FilterData f) => GetList<EquipmentCategoryList>("select * from EquipmentCategory where GUID = @GUID", f);
    public string InsertUpdateEquipmentCategory(EquipmentCategoryList m) => ExecuteScalar<string>("replace into EquipmentCategory values(nullif(@Cat_Id, 0), @Cat_Name, @Cat_type, @GUID) returning Cat_Id", m);
    public string DeleteEquipmentCategory(EquipmentCategoryList m) => ExecuteNonQuery("delete from EquipmentCategory where Cat_Id = @Cat_Id", m).ToString();
    public List<EquipmentStatutoryList> GetEquipmentStatutoryList(FilterData f) => GetList<EquipmentStatutoryList>("select * from Statutory where GUID = @GUID", f);
    public string InsertUpdateEquipmentStatutory(EquipmentStatutoryList m) => ExecuteScalar<string>("replace into Statutory values(nullif(@Statutory_Id, 0), @Statutory_Name, @GUID) returning Statutory_Id", m);
    public string DeleteEquipmentStatutory(EquipmentStatutoryList m) => ExecuteNonQuery("delete from Statutory where Statutory_Id = @Statutory_Id", m).ToString();
    public List<EquipmentStoreList> GetEquipmentStoreList(FilterData f) => GetList<EquipmentStoreList>("select * from Store where GUID = @GUID", f);
    /// <summary>
    /// Besides its name, a store row records its store type, project and state.
    /// </summary>
    public string InsertUpdateEquipmentStore(EquipmentStoreList m) =>
        ExecuteScalar<string>("replace into Store values(nullif(@Store_Id, 0), @Store_Name, @Store_Type_Id, @Project_Id, @State_Id, @GUID) returning Store_Id", m);
    public string DeleteEquipmentStore(EquipmentStoreList m) => ExecuteNonQuery("delete from Store where Store_Id = @Store_Id", m).ToString();
    public List<StoreTypeList> GetStoreTypeList(FilterData f) => GetList<StoreTypeList>("select * from StoreType where GUID = @GUID", f);
    public string InsertUpdateStoreType(StoreTypeList m) => ExecuteScalar<string>("replace into StoreType values(nullif(@Store_Type_Id, 0), @Store_Type_Name, @GUID) returning Store_Type_Id", m);
    public string DeleteStoreType(StoreTypeList m) => ExecuteNonQuery("delete from StoreType where Store_Type_Id = @Store_Type_Id", m).ToString();
    public List<OperatorList> GetOperatorList(FilterData f) => GetList<OperatorList>("select * from Operator where GUID = @GUID", f);
    /// <summary>
    /// Is_Active is stored as given, and GetOperatorList does not filter on it.
    /// </summary>
    public string InsertUpdateOperator(OperatorList m) => ExecuteScalar<string>("replace into Operator values(nullif(@Operator_Id, 0), @Operator_Name, @Is_Active, @GUID) returning Operator_Id", m);
    public string DeleteOperator(OperatorList m) => ExecuteNonQuery("delete from Operator where Operator_Id = @Operator_Id", m).ToString();
}
