using HighriseEntityFramework.Master;

public class MasterTests
{
    readonly MasterServicesBL bl = new();

    static T Crud<T>(T row, Func<T, string> save, Func<FilterData, List<T>> list, Func<T, string> delete, Action<T, int> setId) where T : FilterData
    {
        Db.New();
        row.GUID = 7;
        var id = int.Parse(save(row));
        setId(row, id);
        Assert.Equal(id.ToString(), save(row));
        var listed = Assert.Single(list(new FilterData { GUID = 7 }));
        Assert.Empty(list(new FilterData { GUID = 8 }));
        Assert.Equal("1", delete(row));
        Assert.Empty(list(new FilterData { GUID = 7 }));
        return listed;
    }

    [Fact]
    public void MastersAreListedAddedEditedAndDeleted()
    {
        Assert.Equal("B", Crud(new ManufactureList { Manufacturer_Name = "A" }, bl.InsertUpdateManufacture, bl.GetManufactureList, bl.DeleteManufacture, (m, id) => { m.Manufacturer_Id = id; m.Manufacturer_Name = "B"; }).Manufacturer_Name);
        Crud(new EquipmentCategoryList { Cat_Name = "Crane" }, bl.InsertUpdateEquipmentCategory, bl.GetEquipmentCategoryList, bl.DeleteEquipmentCategory, (m, id) => m.Cat_Id = id);
        Crud(new EquipmentStatutoryList { Statutory_Name = "Fitness" }, bl.InsertUpdateEquipmentStatutory, bl.GetEquipmentStatutoryList, bl.DeleteEquipmentStatutory, (m, id) => m.Statutory_Id = id);
        Crud(new EquipmentStoreList { Store_Name = "Yard" }, bl.InsertUpdateEquipmentStore, bl.GetEquipmentStoreList, bl.DeleteEquipmentStore, (m, id) => m.Store_Id = id);
        Crud(new StoreTypeList { Store_Type_Name = "Site" }, bl.InsertUpdateStoreType, bl.GetStoreTypeList, bl.DeleteStoreType, (m, id) => m.Store_Type_Id = id);
        Crud(new OperatorList { Operator_Name = "Ravi" }, bl.InsertUpdateOperator, bl.GetOperatorList, bl.DeleteOperator, (m, id) => m.Operator_Id = id);
    }

    [Fact]
    public void SetConnectionStringPointsCallsAtThatDatabase()
    {
        var first = Db.New();
        bl.InsertUpdateStoreType(new StoreTypeList { Store_Type_Name = "Site", GUID = 1 });
        Db.New();
        Assert.Empty(bl.GetStoreTypeList(new FilterData { GUID = 1 }));
        DBConnectionBL.SetConnectionString = first;
        Assert.Single(bl.GetStoreTypeList(new FilterData { GUID = 1 }));
    }

    [Fact]
    public void EncodingsGiveBackWhatWentIn()
    {
        var text = "WO/12 – Crane ü";
        Assert.Equal(text, Base64.Base64Decode(Base64.Base64Encode(text)));
        var enc = new EncryptionBLL();
        Assert.Equal(text, enc.Decryptdata(enc.Encryptdata(text)));
    }
}
