/*
 * Exposes the equipment operations by forwarding each call to one EquipmentDL created in the
 * constructor. These cover groups, masters, manufacturers, companies and assets, GRN and ERN
 * allocation, policies, meters and tracking. Every method passes its arguments through unchanged
 * and returns the data layer's result as is, so validation, paging and the meaning of the returned
 * ints and strings are all decided in EquipmentDL. The class holds no other state, so one instance
 * can serve any sequence of calls.
 */
using System.Collections.Generic;
using DataAccessLayer;
using HighriseEntityFramework;

namespace BusinessLogicLayer
{
    public class EquipmentBL
    {
        /// <summary>
        /// Created once per EquipmentBL and shared by all of its methods.
        /// </summary>
        EquipmentDL objEquipmentDL;
        public EquipmentBL()
        {
            objEquipmentDL = new EquipmentDL();
        }
        public List<Equipment_Group> GetAllEquipmentGroup(EquipmentGroupFilter objFilter)
        {
            return objEquipmentDL.GetAllEquipmentGroup(objFilter);
        }
        public List<Equipment_AssetDetils> GetAllEquipmentDeails_Bygroup(EquipmentGroupFilter objFilter)
        {
            return objEquipmentDL.GetAllEquipmentDeails_Bygroup(objFilter);
        }

        /// <summary>
        /// Returns the int the data layer gives for the saved group; this class does not interpret
        /// it.
        /// </summary>
        public int SaveEqiupmentGroup(Equipment_Group objFilter)
        {

            return objEquipmentDL.SaveEqiupmentGroup(objFilter);

        }
        public int DeleteEquipmentGroup(Equipment_Group objFilter)
        {

            return objEquipmentDL.DeleteEquipmentGroup(objFilter);

        }
        public int DeleteEquipmentMaster(Equipment_Master objFilter)
        {

            return objEquipmentDL.DeleteEquipmentMaster(objFilter);

        }
        public List<ComapnyList> GetComapnyList(int GUID)
        {
            return objEquipmentDL.GetComapnyList(GUID);

        }
        public List<Asset_List> GetAsset_List(int Company_No)
        {
            return objEquipmentDL.GetAsset_List(Company_No);

        }
        public string SaveEquipment_Master(Equipment_Master objFilter)
        {
            return objEquipmentDL.SaveEquipment_Master(objFilter);
        }
        public int SaveManufacturer(HighriseEntityFramework.Master.Manufacturer_List objFilter)
        {
            return objEquipmentDL.SaveManufacturer(objFilter);
        }


        /// <summary>
        /// Each inner list holds untyped objects, so callers must know the shape that EquipmentDL
        /// builds.
        /// </summary>
        public List<List<object>> GetEquipmentDetails(EquipmentAllocation objFilter)
        {
            return objEquipmentDL.GetEquipmentDetails(objFilter);
        }
        public List<GrnAllocationData> GetGrnAllocationData(GrnAllocationFilter objFilter)
        {
            return objEquipmentDL.GetGrnAllocationData(objFilter);
        }

        /// <summary>
        /// Saves the whole ERNAllocationList in one call and returns a list of ErnAllocation rows
        /// from the data layer rather than a count or a message.
        /// </summary>
        public List<ErnAllocation> SaveErnAllocation(ERNAllocationList objFilter)
        {
            return objEquipmentDL.SaveErnAllocation(objFilter);
        }

        public List<PolicyMaster> GetPolicyMasterData(int GUID)
        {
            return objEquipmentDL.GetPolicyMasterData(GUID);
        }

        /// <summary>
        /// EqupId, PageIndex and PageSize go to the data layer unchanged; how pages are numbered is
        /// decided there.
        /// </summary>
        public List<PolicyDetails> GetEquipmentPolicyDetails(int EqupId, int PageIndex, int PageSize)
        {
            return objEquipmentDL.GetEquipmentPolicyDetails(EqupId, PageIndex, PageSize);
        }


        public string SavePolicyDetails(PolicyDetails objFilter)
        {
            return objEquipmentDL.SavePolicyDetails(objFilter);
        }
        public int DeletePolicyDetails(PolicyDetails objFilter)
        {
            return objEquipmentDL.DeletePolicyDetails(objFilter);
        }

        public List<MeterMaster> GetMeterMasterData(int GUID)
        {
            return objEquipmentDL.GetMeterMasterData(GUID);
        }

        /// <summary>
        /// Paged in the same way as GetEquipmentPolicyDetails, with EqupId, PageIndex and PageSize
        /// passed through unchanged.
        /// </summary>
        public List<MeterAllocation> GetEquipmentMeterDetails(int EqupId, int PageIndex, int PageSize)
        {
            return objEquipmentDL.GetEquipmentMeterDetails(EqupId, PageIndex, PageSize);
        }


        public int SaveMeterDetails(MeterAllocation objFilter)
        {
            return objEquipmentDL.SaveMeterDetails(objFilter);
        }
        public int DeleteMeterDetails(MeterAllocation objFilter)
        {
            return objEquipmentDL.DeleteMeterDetails(objFilter);
        }


        public List<EquipmentTrackingData> GetEquipTrackingData(EquipmentTrackingFilter objFilter)
        {
            return objEquipmentDL.GetEquipTrackingData(objFilter);
        }

        /// <summary>
        /// Takes only an equipment id and returns the list of ERN rows the data layer builds for
        /// it.
        /// </summary>
        public List<ErnDataList> Get_EquipmentDet_ForERN_FromQRCode(int Equip_Id)
        {
            return objEquipmentDL.Get_EquipmentDet_ForERN_FromQRCode(Equip_Id);
        }
    }
}
