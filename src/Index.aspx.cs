using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Module;
using Module.DAO;
using Module.MODEL;

    public partial class Index : System.Web.UI.Page
    {
        


        /// <summary>
        /// Lists are filled only on the first request; on postback the controls keep their items
        /// and selection through view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.Page.Title = "Quản lý điểm chợ";
                #region Đổ giá trị vào các dropdown tìm kiếm
                Province();

                HangCho();

                LoaiHinhCho();

                DonViQuanLy();

                ThoiGianHoatDong();

                PhamViHoatDong();
                #endregion
            }
        }

        #region Đổ giá trị vào các dropdown, listbox trên form tìm kiếm

        /// <summary>
        /// Đổ danh sách đơn vị quản lý bản ghi và tìm kiếm. Tương ứng trường Cho_DonViQuanLy trong DB
        /// </summary>
        private void DonViQuanLy()
        {
            DonViQuanLy model = new DonViQuanLy();
            cboCho_TimKiem_DonViQl.Items.Clear();
            // The first item has an empty value, so "Lựa chọn" means no filter on management unit.
            cboCho_TimKiem_DonViQl.Items.Add(new ListItem("Lựa chọn", ""));
            foreach (Item item in model.GetAll())
            {
                cboCho_TimKiem_DonViQl.Items.Add(new ListItem(item.Text, item.Value));
            }
        }

        /// <summary>
        /// Đổ danh sách THỜI GIAN - HOẠT ĐỘNG. Tương ứng trường Cho_ThoiGianHd trong DB
        /// </summary>
        private void ThoiGianHoatDong()
        {
            ThoiGianHoatDong model = new ThoiGianHoatDong();
            cboCho_TimKiem_ThoiGianHd.Items.Clear();
            // The empty-valued first item stands for no filter on operating time.
            cboCho_TimKiem_ThoiGianHd.Items.Add(new ListItem("Lựa chọn", ""));
            foreach (Item item in model.GetAll())
            {
                cboCho_TimKiem_ThoiGianHd.Items.Add(new ListItem(item.Text, item.Value));
            }
        }

        /// <summary>
        /// Đổ danh pham vi hoat dong. Tương ứng trường Cho_PhamViHd trong DB
        /// </summary>
        private void PhamViHoatDong()
        {
            PhamViHoatDong model = new PhamViHoatDong();
            cboCho_TimKiem_PhamViHd.Items.Clear();
            // The empty-valued first item stands for no filter on operating scope.
            cboCho_TimKiem_PhamViHd.Items.Add(new ListItem("Lựa chọn", ""));
            foreach (Item item in model.GetAll())
            {
                cboCho_TimKiem_PhamViHd.Items.Add(new ListItem(item.Text, item.Value));
            }
        }

        /// <summary>
        /// Đổ danh sach tinh thanh
        /// </summary>
        private void Province()
        {
            ProvinceModel model = new ProvinceModel();
            cboCho_TimKiem_Tinh.Items.Clear();
            // Province items use code_2004 as value, the same code the search and import use for
            // Cho_Tinh.
            cboCho_TimKiem_Tinh.Items.Add(new ListItem("Lựa chọn", ""));
            foreach (province item in model.GetAll())
            {
                cboCho_TimKiem_Tinh.Items.Add(new ListItem(item.name_vn, item.code_2004));
            }
        }



        /// <summary>
        /// Đổ dữ liệu vào ô hạng chợ cho form tìm kiếm
        /// </summary>
        private void HangCho()
        {
            Module.DAO.HangCho model = new Module.DAO.HangCho();
            cboCho_TimKiem_Hang.Items.Clear();
            // The empty-valued first item stands for no filter on market class.
            cboCho_TimKiem_Hang.Items.Add(new ListItem("Lựa chọn", ""));
            foreach (Item item in model.GetAll())
            {
                cboCho_TimKiem_Hang.Items.Add(new ListItem(item.Text, item.Value));
            }
        }

        /// <summary>
        /// Đổ dữ liệu voà ô loai hinh cho form tìm kiếm
        /// </summary>
        private void LoaiHinhCho()
        {
            Module.DAO.LoaiHinhCho model = new Module.DAO.LoaiHinhCho();
            cboCho_TimKiem_LoaiHinh.Items.Clear();
            // The empty-valued first item stands for no filter on market type.
            cboCho_TimKiem_LoaiHinh.Items.Add(new ListItem("Lựa chọn", ""));
            foreach (Item item in model.GetAll())
            {
                cboCho_TimKiem_LoaiHinh.Items.Add(new ListItem(item.Text, item.Value));
            }
        }



        #endregion
    }
