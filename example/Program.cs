/*
 * Recreates example.db from Schema.sql next to the executable. It then saves two manufacturers and
 * one store type under GUID 1 and prints the lists read back for that GUID.
 */
using BusinessLogicLayer;
using DataAccessLayer;

// File.Delete raises no error when the file is missing, so every run starts from an empty
// database.
File.Delete("example.db");
DBConnectionBL.SetConnectionString = "Data Source=example.db";
SqlHelper.ExecuteNonQuery(File.ReadAllText(AppContext.BaseDirectory + "Schema.sql"));
var masters = new MasterServicesBL();
masters.InsertUpdateManufacture(new() { Manufacturer_Name = "Acme Cranes", GUID = 1 });
masters.InsertUpdateManufacture(new() { Manufacturer_Name = "Northern Pumps", GUID = 1 });
masters.InsertUpdateStoreType(new() { Store_Type_Name = "Site store", GUID = 1 });
foreach (var m in masters.GetManufactureList(new() { GUID = 1 }))
    Console.WriteLine($"Manufacturer {m.Manufacturer_Id}: {m.Manufacturer_Name}");
foreach (var t in masters.GetStoreTypeList(new() { GUID = 1 }))
    Console.WriteLine($"Store type {t.Store_Type_Id}: {t.Store_Type_Name}");
