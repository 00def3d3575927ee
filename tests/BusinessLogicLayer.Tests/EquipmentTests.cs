using HighriseEntityFramework;
using HighriseEntityFramework.Master;

public class EquipmentTests
{
    readonly EquipmentBL bl = new();
    readonly AllocationBL alloc = new();
    readonly DateTime day = new(2026, 11, 2);

    [Fact]
    public void GroupsAreSavedEditedListedWithTheirEquipmentAndDeleted()
    {
        Db.New();
        var g = new Equipment_Group { Group_Name = "Cranes", GUID = 1 };
        g.Group_Id = bl.SaveEqiupmentGroup(g);
        g.Group_Name = "Tower cranes";
        Assert.Equal(g.Group_Id, bl.SaveEqiupmentGroup(g));
        Assert.Equal("Tower cranes", Assert.Single(bl.GetAllEquipmentGroup(new EquipmentGroupFilter { GUID = 1 })).Group_Name);
        bl.SaveEquipment_Master(new Equipment_Master { Equip_Name = "TC-1", Group_Id = g.Group_Id, GUID = 1 });
        Assert.Equal("TC-1", Assert.Single(bl.GetAllEquipmentDeails_Bygroup(new EquipmentGroupFilter { Group_Id = g.Group_Id })).Equip_Name);
        Assert.Equal(1, bl.DeleteEquipmentGroup(g));
        Assert.Empty(bl.GetAllEquipmentGroup(new EquipmentGroupFilter { GUID = 1 }));
    }

    [Fact]
    public void EquipmentMasterCompaniesAssetsAndManufacturer()
    {
        Db.New();
        SqlHelper.ExecuteNonQuery("insert into Company values(4, 'Builders', 1); insert into Asset values(9, 'Plant', 4)");
        var m = new Equipment_Master { Equip_Name = "JCB-1", Group_Id = 2, GUID = 1 };
        m.Equip_Id = int.Parse(bl.SaveEquipment_Master(m));
        m.Equip_Name = "JCB-2";
        Assert.Equal(m.Equip_Id.ToString(), bl.SaveEquipment_Master(m));
        Assert.Equal("JCB-2", Assert.Single(bl.GetAllEquipmentDeails_Bygroup(new EquipmentGroupFilter { Group_Id = 2 })).Equip_Name);
        Assert.Equal(1, bl.DeleteEquipmentMaster(m));
        Assert.Equal("Builders", Assert.Single(bl.GetComapnyList(1)).Company_Name);
        Assert.Equal("Plant", Assert.Single(bl.GetAsset_List(4)).Asset_Name);
        var id = bl.SaveManufacturer(new Manufacturer_List { Manufacturer_Name = "Acme", GUID = 1 });
        Assert.Equal(id, Assert.Single(new MasterServicesBL().GetManufactureList(new() { GUID = 1 })).Manufacturer_Id);
    }

    [Fact]
    public void PoliciesAndMetersAreSavedPagedAndDeleted()
    {
        Db.New();
        SqlHelper.ExecuteNonQuery("insert into PolicyMaster values(1, 'Insurance', 1); insert into MeterMaster values(2, 'Hours', 1)");
        Assert.Equal("Insurance", Assert.Single(bl.GetPolicyMasterData(1)).Policy_Name);
        Assert.Equal("Hours", Assert.Single(bl.GetMeterMasterData(1)).Meter_Name);
        var p = new PolicyDetails { Equip_Id = 3, Policy_Id = 1, Policy_No = "P-1", From_Date = day, To_Date = day.AddYears(1) };
        bl.SavePolicyDetails(p);
        p.Policy_Detail_Id = int.Parse(bl.SavePolicyDetails(p));
        Assert.Equal(2, bl.GetEquipmentPolicyDetails(3, 1, 5).Count);
        Assert.Equal(day.AddYears(1), Assert.Single(bl.GetEquipmentPolicyDetails(3, 2, 1)).To_Date);
        Assert.Equal(1, bl.DeletePolicyDetails(p));
        var meter = new MeterAllocation { Equip_Id = 3, Meter_Id = 2, Initial_Reading = 120.5m };
        bl.SaveMeterDetails(meter);
        meter.Meter_Allocation_Id = bl.SaveMeterDetails(meter);
        Assert.Equal(120.5m, Assert.Single(bl.GetEquipmentMeterDetails(3, 2, 1)).Initial_Reading);
        Assert.Equal(1, bl.DeleteMeterDetails(meter));
        Assert.Single(bl.GetEquipmentMeterDetails(3, 1, 5));
    }

    string Allocate(int type, int project, int store = 0, int contractor = 0, int wo = 0) => alloc.SaveEquipmentAllocation(new EquipmentAllocation
        { Allocation_Type_Id = type, Equip_Id = 3, Project_Id = project, WH_ID = store, Contractor_Id = contractor, WO_Id = wo, Allocation_Date = day, GUID = 1 });

    [Fact]
    public void AllocationIsBrowsedDetailedAndTracked()
    {
        Db.New();
        SqlHelper.ExecuteNonQuery("insert into Equipment values(3, 'TC-1', 1, 1)");
        Assert.Equal("CH/1", Allocate(2, 7, 5));
        Assert.Equal("CH/2", Allocate(2, 8, 6));
        Assert.Equal(2, alloc.GetEquipAllocationBrowseData(new EquipmentAllocationFilter { GUID = 1 }).Count);
        Assert.Equal("CH/2", Assert.Single(alloc.GetEquipAllocationBrowseData(new EquipmentAllocationFilter { GUID = 1, Project_Id = 8 })).Challan_No);
        var sets = bl.GetEquipmentDetails(new EquipmentAllocation { Equip_Id = 3 });
        Assert.Equal(("TC-1", "CH/2"), (((dynamic)sets[0][0]).Equip_Name, ((dynamic)sets[1][0]).Challan_No));
        Assert.Equal(["CH/1", "CH/2"], bl.GetEquipTrackingData(new EquipmentTrackingFilter { Equip_Id = 3 }).Select(t => t.Challan_No));
    }

    [Fact]
    public void ReturnClosesTheOpenAllocation()
    {
        Db.New();
        Allocate(2, 7, 5);
        Allocate(1, 7, 0, 4, 9);
        var fromStore = Assert.Single(alloc.GetAllocateStoreDetails_ForERNData(new ERNDetails_ReturnfromEquipStoreFilter { WH_ID = 5 }));
        Assert.Equal(2, Assert.Single(alloc.GetWODetails_ForERNData(new ERNDetailsFilter { Contractor_Id = 4, WO_Id = 9 })).Allocation_Id);
        Assert.Empty(alloc.GetWODetails_ForERNData(new ERNDetailsFilter { Contractor_Id = 4, WO_Id = 8 }));
        Assert.Equal(2, bl.Get_EquipmentDet_ForERN_FromQRCode(3).Count);
        var saved = bl.SaveErnAllocation(new ERNAllocationList { new() { Allocation_Id = fromStore.Allocation_Id, WH_ID = 6, Ern_Date = day.AddDays(3), GUID = 1 } });
        Assert.Equal(1, Assert.Single(saved).Ern_Id);
        Assert.Equal(2, Assert.Single(bl.Get_EquipmentDet_ForERN_FromQRCode(3)).Allocation_Id);
        Assert.Empty(alloc.GetAllocateStoreDetails_ForERNData(new ERNDetails_ReturnfromEquipStoreFilter { WH_ID = 5 }));
        Assert.Equal(1, Assert.Single(bl.GetGrnAllocationData(new GrnAllocationFilter { GUID = 1, WH_ID = 6 })).Allocation_Id);
        Assert.Equal(day.AddDays(3), bl.GetEquipTrackingData(new EquipmentTrackingFilter { Equip_Id = 3 })[0].Ern_Date);
    }
}
