/// <summary>
/// Tests WorkOrderBL and MaintenanceBillBL on three approved requests. A work order takes pending
/// requests and may be approved, allocated or cancelled, and only unapproved orders cancel. A bill
/// takes lines from approved orders, adds tax from the scheme, and can be deleted only while
/// unapproved.
/// </summary>
public class WorkOrderTests
{
    readonly WorkOrderBL wo = new();
    readonly MaintenanceBillBL mb = new();
    readonly ServiceRequestBl sr = new();

    /// <summary>
    /// Saves and approves requests 1 and 2 for equipment 3 and request 3 for equipment 4, all on
    /// project 7. WO/1 for contractor 9 then takes requests 1 (amount 100) and 3.
    /// </summary>
    void ApprovedRequests()
    {
        Db.New();
        foreach (var e in new[] { 3, 3, 4 })
            sr.ApproveServiceRequest(new() { SR_Id = int.Parse(sr.SaveServiceRequest(new() { Equip_Id = e, Project_Id = 7 })[3..]) });
        wo.SaveWo(new() { Contractor_Id = 9, Details = [new() { SR_Id = 1, Amount = 100 }, new() { SR_Id = 3 }] });
    }

    [Fact]
    public void WorkOrderTakesPendingRequestsAndIsApprovedAllocatedOrCancelled()
    {
        ApprovedRequests();
        // Only request 2 is still pending, so equipment 3 shows a single request.
        var pending = Single(wo.GetEquipmentRequestData(new() { Project_Id = 7 }));
        Equal((3, 1, 2, 2), (pending.Equip_Id, pending.Request_Count, Single(wo.GetEquipmentServiceRequestDataForWO(new() { Project_Id = 7 })).SR_Id,
            wo.GetWODetailsData(new() { WO_Id = 1 }).Count));
        Equal(("1", "WO/2"), (wo.ApproveCancelWO(new() { WO_Id = 1 }), wo.SaveWo(new() { Contractor_Id = 9, Details = [new() { SR_Id = 2 }] })));
        // GetWOList with 1 returns the approved WO/1 and with 0 returns the unapproved WO/2.
        Equal(("WO/1", "WO/2", 3), (Single(sr.GetWOList(9, 1)).WO_No, Single(sr.GetWOList(9, 0)).WO_No, wo.AllocateWO(new() { WO_Id = 1 })));
        // Cancelling the approved WO/1 returns "0"; the unapproved WO/2 cancels and returns "1".
        Equal(("0", "1"), (wo.ApproveCancelWO(new() { WO_Id = 1, Is_Cancel = 1 }), wo.ApproveCancelWO(new() { WO_Id = 2, Is_Cancel = 1 })));
        // With WO/2 cancelled, request 2 is offered again for equipment 3.
        Equal((2, 2), (Single(wo.GetEquipmentServiceRequestData(new() { Equip_Id = 3 })).SR_Id, new AllocationBL().GetWODetails_ForERNData(new() { Contractor_Id = 9 }).Count));
        Equal(2, wo.GetWOBrowseData(new()).Count);
    }

    [Fact]
    public void BillTakesApprovedLinesAddsTaxesAndOnlyUnapprovedIsDeleted()
    {
        ApprovedRequests();
        ExecuteNonQuery("insert into TaxSchemeDetail values(1, 'CGST', 9), (1, 'SGST', 9)");
        // Nothing can be billed until the work order is approved.
        Empty(mb.GetMaintenanceBillData(new() { Contractor_Id = 9 }));
        wo.ApproveCancelWO(new() { WO_Id = 1 });
        Equal((2, 100m), (mb.GetMaintenanceBillData(new() { Contractor_Id = 9 }).Count, Single(mb.GetMaintenanceBillDetailsData(new() { Contractor_Id = 9, Equip_Id = 3 })).Amount));
        // The items total 2 × 30 + 1 × 40 = 100 for request 1.
        Equal("MB/1", mb.SaveMaintenanceBill(new() { Contractor_Id = 9, Tax_Scheme_Id = 1, Items = [new() { SR_Id = 1, Qty = 2, Rate = 30 }, new() { SR_Id = 1, Qty = 1, Rate = 40 }] }));
        // After request 1 is billed only request 3 remains. The bill is 100 plus 9% CGST and 9%
        // SGST, which is 118, and the first item's amount is 2 × 30 = 60.
        Equal((3, 118m, 100m, 60m), (Single(mb.GetMaintenanceBillDetailsData(new() { Contractor_Id = 9 })).SR_Id, Single(mb.GetMaintenanceBillDataForBrowse(new())).Bill_Amount,
            Single(mb.GetMaintenanceBillDetailsDataForBrowse(new() { MB_Id = 1 })).Amount, mb.GetMaintenanceBillItemData(new() { MB_Id = 1, SR_Id = 1 })[0].Amount));
        mb.SaveMaintenanceBill(new());
        // Bill 1 is approved, so deleting it returns 0; the empty bill 2 saved above is unapproved
        // and deletes.
        Equal(("1", 0, 1), (mb.ApproveBill(new() { MB_Id = 1 }), mb.DeleteBill(new() { MB_Id = 1 }), mb.DeleteBill(new() { MB_Id = 2 })));
    }
}
