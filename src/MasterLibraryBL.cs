/*
 * Supplies lookup lists by forwarding each request to one MasterLibraryDL created in the
 * constructor. The lists cover contractors, categories, owners, manufacturers, states, projects,
 * stores, materials, equipment, work orders, ERN types, tax schemes, challans, MB numbers,
 * operators and users. The methods keep no state of their own and return the data layer's lists
 * unchanged, so which rows appear for a given set of flags is decided entirely in MasterLibraryDL.
 */
using System.Collections.Generic;
using DataAccessLayer;
using HighriseEntityFramework;
using HighriseEntityFramework.Master;


namespace BusinessLogicLayer
{
    public class MasterLibraryBL
    {
        MasterLibraryDL _obj;
        public MasterLibraryBL()
        {
            _obj = new MasterLibraryDL();
        }
        /// <summary>
        /// The int flags ShowAll, For_ERN and For_Bill, along with GUID and ERN_Type_Id, pass
        /// through in the same order; this class gives them no meaning of its own.
        /// </summary>
        public List<ContractorList> GetContractorList(int ShowAll, int For_ERN, int For_Bill, int GUID, int ERN_Type_Id)
        {
            return _obj.GetContractorList(ShowAll, For_ERN, For_Bill, GUID, ERN_Type_Id);
        }

        /// <summary>
        /// A search variant that takes all of its criteria in one ContractorListSearch object
        /// instead of separate ints.
        /// </summary>
        public List<ContractorList> GetContractorListSearch(ContractorListSearch objFilter)
        {
            return _obj.GetContractorListSearch(objFilter);
        }
        public List<Equipment_Category> GetEquipment_Category(int GUID, int Cat_type)
        {
            return _obj.GetEquipment_Category(GUID, Cat_type);
        }

        public List<Owner_List> GetOwner_List(int GUID, int ExcludeBLnSusp)
        {
            return _obj.GetOwner_List(GUID, ExcludeBLnSusp);
        }

        public List<Manufacturer_List> GetManufacturer_List(int GUID)
        {
            return _obj.GetManufacturer_List(GUID);
        }

        public List<StateList> GetStateList(int WH)
        {
            return _obj.GetStateList(WH);
        }

        /// <summary>
        /// GetProjectList and GetAllProjectList take the same UserId and GUID but call different
        /// data-layer methods, so they may return different sets of projects.
        /// </summary>
        public List<ProjectList> GetProjectList(string UserId, int GUID)
        {
            return _obj.GetProjectList(UserId, GUID);
        }

        public List<StoreList> GetStoreList(int MaterialNo, int Project_Id)
        {
            return _obj.GetStoreList(MaterialNo, Project_Id);
        }

        public List<EquipmentLibraryList> GetEquipmentLibraryList(int Lib_No, int EquipType)
        {
            return _obj.GetEquipmentLibraryList(Lib_No, EquipType);
        }

        public List<MaterialCategoryList> GetMaterialCategoryList(int GUID)
        {
            return _obj.GetMaterialCategoryList(GUID);
        }

        public List<MaterialList> GetMaterialList(int LibNo, int McatId)
        {
            return _obj.GetMaterialList(LibNo, McatId);
        }

        /// <summary>
        /// All four ints go straight through; the search variant below takes an EquipmentListSearch
        /// object instead.
        /// </summary>
        public List<EquipmentList> GetEquipmentList(int EquipLibNo, int Project_Id, int For_ERN, int ERN_Type_Id)
        {
            return _obj.GetEquipmentList(EquipLibNo, Project_Id, For_ERN,ERN_Type_Id);
        }
        public List<EquipmentList> GetEquipmentListSearch(EquipmentListSearch objFilter)
        {
            return _obj.GetEquipmentListSearch(objFilter);
        }
        public List<MaintenanceTypeList> GetMaintenanceTypeList()
        {
            return _obj.GetMaintenanceTypeList();
        }

        public List<VehicleList> GetVehicleList(int MaterialCatId)
        {
            return _obj.GetVehicleList(MaterialCatId);
        }

        /// <summary>
        /// Project_Ids is taken as a string, unlike the int Project_Id used elsewhere, and is
        /// passed to the data layer as given; GetMBNoList does the same.
        /// </summary>
        public List<WONoList> GetWONoList(string Project_Ids, int Contractor_Id, int Is_Approved, int For_ERN, int For_Bill)
        {
            return _obj.GetWONoList(Project_Ids, Contractor_Id, Is_Approved, For_ERN, For_Bill);
        }

        public List<UserList> GetUserList()
        {
            return _obj.GetUserList();
        }

        public List<ERNTypeList> GetERNTypeList(int Mode_type)
        {
            return _obj.GetERNTypeList(Mode_type);
        }

        public List<TaxSchemeList> GetTaxSchemeList(int GUID)
        {
            return _obj.GetTaxSchemeList(GUID);
        }

        public List<HSNSACList> GetHSNSACList()
        {
            return _obj.GetHSNSACList();
        }

        /// <summary>
        /// Returns the TaxSchemeDetails list the data layer builds from the scheme id and Amount;
        /// no arithmetic is done here.
        /// </summary>
        public List<TaxSchemeDetails> GetTaxCalculationsDetails(int Tax_Scheme_Id, decimal Amount)
        {
            return _obj.GetTaxCalculationsDetails(Tax_Scheme_Id, Amount);
        }

        public List<ServiceRequestType> GetServiceRequestTypeList()
        {
            return _obj.GetServiceRequestTypeList();
        }

        /// <summary>
        /// Named like GetStoreList, but it takes a store type, a For_Allocation flag and an
        /// equipment id, and it calls a separate data-layer method.
        /// </summary>
        public List<StoreList> GetEquipMentStoreList(int Store_Type_Id, int Project_Id, int For_Allocation, int Equi_Id)
        {
            return _obj.GetEquipMentStoreList(Store_Type_Id, Project_Id, For_Allocation, Equi_Id);
        }

        public List<ChallanNoList> GetChallanNoList(int Project_Id, int Contractor_Id, int Equip_ID, int WH_ID, int Allocation_Type_Id)
        {
            return _obj.GetChallanNoList(Project_Id, Contractor_Id, Equip_ID, WH_ID, Allocation_Type_Id);
        }


        public List<MBNoList> GetMBNoList(string Project_Ids, int Contractor_Id, int WH_ID)
        {
            return _obj.GetMBNoList(Project_Ids, Contractor_Id, WH_ID);
        }

        /// <summary>
        /// Has the same name as MasterServicesBL.GetOperatorList but takes a GUID and a For_ERN
        /// flag instead of a FilterData.
        /// </summary>
        public List<OperatorList> GetOperatorList(int GUID, int For_ERN)
        {
            return _obj.GetOperatorList(GUID , For_ERN);
        }

        public List<ProjectList> GetAllProjectList(string UserId, int GUID)
        {
            return _obj.GetAllProjectList(UserId, GUID);
        }
       
    }
}
