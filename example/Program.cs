using BusinessLogicLayer;
using DataAccessLayer;
using HighriseEntityFramework.Master;

File.Delete("example.db");
DBConnectionBL.SetConnectionString = "Data Source=example.db";
SqlHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));

var masters = new MasterServicesBL();
masters.InsertUpdateManufacture(new ManufactureList { Manufacturer_Name = "Acme Cranes", GUID = 1 });
masters.InsertUpdateManufacture(new ManufactureList { Manufacturer_Name = "Northern Pumps", GUID = 1 });
masters.InsertUpdateStoreType(new StoreTypeList { Store_Type_Name = "Site store", GUID = 1 });

var filter = new FilterData { GUID = 1 };
foreach (var m in masters.GetManufactureList(filter))
    Console.WriteLine($"Manufacturer {m.Manufacturer_Id}: {m.Manufacturer_Name}");
foreach (var t in masters.GetStoreTypeList(filter))
    Console.WriteLine($"Store type {t.Store_Type_Id}: {t.Store_Type_Name}");
