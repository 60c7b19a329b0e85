/*
 * Backs cascading location pickers: given a parent code and a level selector, it returns the child
 * units as a JSON list of Vung objects holding a 2004 code and a Vietnamese name. Level "1" lists
 * the districts of a province and "2" lists the communes of a district. Any other level returns an
 * empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using Module.DAO;
using Module.MODEL;

namespace TramBTS.WebService
{
    using Common = global::Common;

    /// <summary>
    /// Summary description for Location
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ScriptService]
    public class Location : System.Web.Services.WebService
    {
        private ProvinceModel _provinceModel = null;
        private DistrictModel _districtModel = null;
        /// <summary>
        /// All three models are created in the constructor before any web method can use them. The
        /// province model is not used by LocationChanged.
        /// </summary>
        private CommuneModel _communeModel = null;

        public Location()
        {
            _provinceModel = new ProvinceModel();
            _districtModel = new DistrictModel();
            _communeModel = new CommuneModel();
        }

        [WebMethod(EnableSession = true)]
        public string LocationChanged(string code2004, string index)
        {
            List<Vung> result = new List<Vung>();
            // index is compared as a string, so "1" matches but 1 sent as a number may not.
            switch (index)
            {
                case "1":
                    var districts = _districtModel.GetByProId(code2004);
                    result.AddRange(districts.Select(item => new Vung
                    {
                        Code2004 = item.code_2004,
                        Name = item.name_vn
                    }));
                    break;
                case "2":
                    var communes = _communeModel.GetByDisId(code2004);
                    foreach (commune item in communes)
                    {
                        Vung vung = new Vung
                        {
                            Code2004 = item.code_2004,
                            Name = item.name_vn
                        };
                        result.Add(vung);
                    }

                    break;
                // Level "3" and any unmatched value leave the list empty.
                case "3": break;

            }
            // Even an empty result is serialized.
            return Common.ReturnJson(result);
        }
    }
}
