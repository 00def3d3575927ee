/*
 * Tests EquipmentBL and AllocationBL against a fresh database per test. Each test seeds rows with
 * raw SQL, then checks the values that save, list and delete calls return.
 */
using HighriseEntityFramework;

public class EquipmentTests
{
    readonly EquipmentBL bl = new();
    readonly AllocationBL alloc = new();

    [Fact]
    public void GroupsEquipmentCompaniesAssetsAndManufacturers()
    {
        Db.New();
        ExecuteNonQuery("insert into Company values(4, 'B', 0); insert into Asset values(9, 'P', 4)");
        var g = new Equipment_Group();
        // The group save returns its new id, which goes to both the group and the equipment that
        // belongs to it.
        var m = new Equipment_Master { Group_Id = g.Group_Id = bl.SaveEqiupmentGroup(g) };
        m.Equip_Id = int.Parse(bl.SaveEquipment_Master(m));
        g.Group_Name = m.Equip_Name = "N";
        // The ids are now set, so these saves are updates; they are expected to return 1 and "1".
        Equal((1, "1"), (bl.SaveEqiupmentGroup(g), bl.SaveEquipment_Master(m)));
        Equal(("N", "N"), (Single(bl.GetAllEquipmentGroup(new())).Group_Name, Single(bl.GetAllEquipmentDeails_Bygroup(new() { Group_Id = 1 })).Equip_Name));
        // Both deletes return 1. GetAsset_List(4) finds the asset seeded with 4 in its last
        // column.
        Equal((1, 1, "B", "P"), (bl.DeleteEquipmentMaster(m), bl.DeleteEquipmentGroup(g), bl.GetComapnyList(0)[0].Company_Name, bl.GetAsset_List(4)[0].Asset_Name));
        // The id returned by EquipmentBL must match the one that MasterServicesBL lists, so both
        // classes must use the same table.
        Equal(bl.SaveManufacturer(new()), Single(new MasterServicesBL().GetManufactureList(new())).Manufacturer_Id);
    }

    [Fact]
    public void PoliciesAndMetersAreSavedPagedAndDeleted()
    {
        Db.New();
        ExecuteNonQuery("insert into PolicyMaster values(1, 'Insurance', 0); insert into MeterMaster values(2, 'Hours', 0)");
        Equal(("Insurance", "Hours"), (bl.GetPolicyMasterData(0)[0].Policy_Name, bl.GetMeterMasterData(0)[0].Meter_Name));
        var p = new PolicyDetails { Equip_Id = 3, Policy_No = "P" };
        var m = new MeterAllocation { Equip_Id = 3, Initial_Reading = 1.5m };
        bl.SavePolicyDetails(p);
        bl.SaveMeterDetails(m);
        // Each record is saved twice with id 0, so two rows exist; only the id from the second
        // save is kept.
        p.Policy_Detail_Id = int.Parse(bl.SavePolicyDetails(p));
        m.Meter_Allocation_Id = bl.SaveMeterDetails(m);
        // With two rows per equipment, the (3, 2, 1) arguments are expected to return exactly one
        // row.
        Equal(("P", 1.5m), (Single(bl.GetEquipmentPolicyDetails(3, 2, 1)).Policy_No, Single(bl.GetEquipmentMeterDetails(3, 2, 1)).Initial_Reading));
        // After one policy is deleted, the (3, 1, 5) call is expected to return the single row
        // left.
        Equal((1, 1, 1), (bl.DeletePolicyDetails(p), bl.DeleteMeterDetails(m), bl.GetEquipmentPolicyDetails(3, 1, 5).Count));
    }

    /// <summary>
    /// Every allocation is for equipment 3, contractor 4 and work order 9; only the type, project
    /// and store change, and the challan number is returned.
    /// </summary>
    string Allocate(int type, int project, int store) =>
        alloc.SaveEquipmentAllocation(new() { Allocation_Type_Id = type, Equip_Id = 3, Project_Id = project, WH_ID = store, Contractor_Id = 4, WO_Id = 9 });

    [Fact]
    public void AllocationIsTrackedAndReturned()
    {
        Db.New();
        ExecuteNonQuery("insert into Equipment values(3, 'TC', 1, 1)");
        // Challan numbers follow the order of saving: CH/1 for the type-2 allocation to store 5,
        // then CH/2 for project 8.
        Equal(("CH/1", "CH/2"), (Allocate(2, 7, 5), Allocate(1, 8, 0)));
        Equal("CH/2", Single(alloc.GetEquipAllocationBrowseData(new() { Project_Id = 8 })).Challan_No);
        // Returns several result sets read dynamically: set 0 holds the equipment row and set 1
        // holds its latest allocation.
        var sets = bl.GetEquipmentDetails(new() { Equip_Id = 3 });
        Equal(("TC", "CH/2"), (((dynamic)sets[0][0]).Equip_Name, ((dynamic)sets[1][0]).Challan_No));
        Equal(["CH/1", "CH/2"], bl.GetEquipTrackingData(new() { Equip_Id = 3 }).Select(t => t.Challan_No));
        // The work-order lookup yields allocation 2 and store 5 yields allocation 1; the QR lookup
        // finds two rows before any ERN is saved.
        Equal((2, 2, 1), (Single(alloc.GetWODetails_ForERNData(new() { Contractor_Id = 4, WO_Id = 9 })).Allocation_Id, bl.Get_EquipmentDet_ForERN_FromQRCode(3).Count,
            Single(alloc.GetAllocateStoreDetails_ForERNData(new() { WH_ID = 5 })).Allocation_Id));
        Equal(1, Single(bl.SaveErnAllocation([new() { Allocation_Id = 1, WH_ID = 6 }])).Ern_Id);
        // After ERN 1 moves allocation 1 to store 6, the QR lookup returns only allocation 2 and
        // the GRN list for store 6 returns allocation 1.
        Equal((2, 1), (Single(bl.Get_EquipmentDet_ForERN_FromQRCode(3)).Allocation_Id, Single(bl.GetGrnAllocationData(new() { WH_ID = 6 })).Allocation_Id));
    }
}
