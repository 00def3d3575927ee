/*
 * Tests the MasterServicesBL add, edit, list and delete cycle for each master list through one
 * generic helper. It also checks that DBConnectionBL.SetConnectionString redirects later calls,
 * and that Base64 and EncryptionBLL round-trip their input.
 */
using HighriseEntityFramework.Master;

public class MasterTests
{
    readonly MasterServicesBL bl = new();

    /// <summary>
    /// On a fresh database it inserts the row (the save returns the new id as text) and passes that
    /// id to setId. It then saves again as an update and expects exactly one listed row. Delete
    /// must return "1" and leave the list empty. The helper returns the row as it was listed after
    /// the update.
    /// </summary>
    static T Crud<T>(T row, Func<T, string> save, Func<FilterData, List<T>> list, Func<T, string> delete, Action<T, int> setId)
    {
        Db.New();
        setId(row, int.Parse(save(row)));
        // With the id now set this save must update; a second insert would make Single fail.
        save(row);
        var listed = Single(list(new()));
        Equal(("1", 0), (delete(row), list(new()).Count));
        return listed;
    }

    [Fact]
    public void MastersAreListedAddedEditedAndDeleted()
    {
        // setId also renames the row, so the listed name "B" proves that the second save updated
        // it.
        Equal("B", Crud(new ManufactureList(), bl.InsertUpdateManufacture, bl.GetManufactureList, bl.DeleteManufacture, (m, id) => { m.Manufacturer_Id = id; m.Manufacturer_Name = "B"; }).Manufacturer_Name);
        Crud(new EquipmentCategoryList(), bl.InsertUpdateEquipmentCategory, bl.GetEquipmentCategoryList, bl.DeleteEquipmentCategory, (m, id) => m.Cat_Id = id);
        Crud(new EquipmentStatutoryList(), bl.InsertUpdateEquipmentStatutory, bl.GetEquipmentStatutoryList, bl.DeleteEquipmentStatutory, (m, id) => m.Statutory_Id = id);
        Crud(new EquipmentStoreList(), bl.InsertUpdateEquipmentStore, bl.GetEquipmentStoreList, bl.DeleteEquipmentStore, (m, id) => m.Store_Id = id);
        Crud(new StoreTypeList(), bl.InsertUpdateStoreType, bl.GetStoreTypeList, bl.DeleteStoreType, (m, id) => m.Store_Type_Id = id);
        Crud(new OperatorList(), bl.InsertUpdateOperator, bl.GetOperatorList, bl.DeleteOperator, (m, id) => m.Operator_Id = id);
    }

    [Fact]
    public void SetConnectionStringPointsCallsAtThatDatabase()
    {
        var first = Db.New();
        bl.InsertUpdateStoreType(new());
        Db.New();
        Empty(bl.GetStoreTypeList(new()));
        // Switching back to the first database makes its stored row visible again, so each call
        // uses whatever string was set last.
        DBConnectionBL.SetConnectionString = first;
        Single(bl.GetStoreTypeList(new()));
    }

    [Fact]
    public void EncodingsGiveBackWhatWentIn()
    {
        var enc = new EncryptionBLL();
        // Includes a non-ASCII character so that the Base64 round trip covers multi-byte text.
        Equal(("WO/12 ü", "7"), (Base64.Base64Decode(Base64.Base64Encode("WO/12 ü")), enc.Decryptdata(enc.Encryptdata("7"))));
    }
}
