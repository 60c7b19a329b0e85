-- Schema of the market-management database (PostgreSQL). Loaded by run.sh into a new database.

-- Code lists: loai is the name of the DAO class that reads them (Module.DAO.DanhMuc).
CREATE TABLE danh_muc (
    loai    varchar(30) NOT NULL,
    ma      varchar(20) NOT NULL,
    ten     text        NOT NULL,
    thu_tu  integer     NOT NULL DEFAULT 0,
    PRIMARY KEY (loai, ma)
);

CREATE TABLE province (
    code_2004 varchar(10) PRIMARY KEY,
    name_vn   text NOT NULL
);

CREATE TABLE district (
    code_2004     varchar(10) PRIMARY KEY,
    name_vn       text NOT NULL,
    province_code varchar(10) NOT NULL REFERENCES province (code_2004)
);

CREATE TABLE commune (
    code_2004     varchar(10) PRIMARY KEY,
    name_vn       text NOT NULL,
    district_code varchar(10) NOT NULL REFERENCES district (code_2004)
);

-- Every code with its name, for the market details (ThongTinChoChiTiet).
CREATE VIEW ten_ma AS
    SELECT loai, ma, ten FROM danh_muc
    UNION ALL SELECT 'Tinh', code_2004, name_vn FROM province
    UNION ALL SELECT 'Huyen', code_2004, name_vn FROM district
    UNION ALL SELECT 'Xa', code_2004, name_vn FROM commune;

CREATE TABLE menu (
    id       serial PRIMARY KEY,
    url      text NOT NULL,
    menuname text NOT NULL,
    thu_tu   integer NOT NULL DEFAULT 0
);

-- Market points (the map layer): one per ogr_fid.
CREATE TABLE cho (
    ogr_fid serial PRIMARY KEY,
    x       double precision,
    y       double precision
);

-- Market attributes, one record per point; column names are those of Module.MODEL.Cho_ThongTin.
CREATE TABLE cho_thongtin (
    choid                               serial PRIMARY KEY,
    ogr_fid                             integer NOT NULL UNIQUE,
    cho_ten                             text,
    cho_dienthoai                       text,
    cho_fax                             text,
    cho_email                           text,
    cho_vungkinhte                      text,
    cho_khuvuc                          text,
    cho_tinh                            text,
    cho_huyen                           text,
    cho_xa                              text,
    cho_duong                           text,
    cho_toado                           text,
    cho_hang                            text,
    cho_loaihinh                        text,
    cho_tinhchatxd                      text,
    cho_thoigianhd                      text,
    cho_dientich_sudung_comaiche        double precision,
    cho_dientich_sudung_khongcomaiche   double precision,
    cho_dientich_morong                 double precision,
    cho_kiot_comaiche                   integer,
    cho_kiot_khongcomaiche              integer,
    cho_sohokd_comaiche                 integer,
    cho_sohokd_khongcomaiche            integer,
    cho_dientichbinhquan                double precision,
    cho_congtrinh_khuvesinh             boolean NOT NULL DEFAULT false,
    cho_congtrinh_thugomxl              boolean NOT NULL DEFAULT false,
    cho_congtrinh_baidexe               boolean NOT NULL DEFAULT false,
    cho_congtrinh_phuonganpccc          boolean NOT NULL DEFAULT false,
    cho_congtrinh_nguonnuocsach         boolean NOT NULL DEFAULT false,
    cho_tongvon_xdbandau                numeric,
    cho_tongvon_nangcapsuachua          numeric,
    cho_phamvihd                        text,
    cho_mathangchuyeu                   text,
    cho_mathangchuyeu_tonghop           boolean NOT NULL DEFAULT false,
    cho_mathangchuyeu_nongsantp         boolean NOT NULL DEFAULT false,
    cho_mathangchuyeu_thuyhaisan        boolean NOT NULL DEFAULT false,
    cho_mathangchuyeu_maymac            boolean NOT NULL DEFAULT false,
    cho_mathangchuyeu_dienmay           boolean NOT NULL DEFAULT false,
    cho_mathangchuyeu_khac              boolean NOT NULL DEFAULT false,
    cho_quydinhvsattp                   boolean,
    cho_dichvuhotro_bocxep              boolean NOT NULL DEFAULT false,
    cho_dichvuhotro_chothuekho          boolean NOT NULL DEFAULT false,
    cho_dichvuhotro_taichinh            boolean NOT NULL DEFAULT false,
    cho_dichvuhotro_thongtin            boolean NOT NULL DEFAULT false,
    cho_dichvuhotro_doluongktra         boolean NOT NULL DEFAULT false,
    cho_dichvuhotro_khac                boolean NOT NULL DEFAULT false,
    cho_donviquanly                     text,
    cho_lanhdaoquanly_hoten             text,
    cho_lanhdaoquanly_chucvu            text,
    cho_tongsocanbo_saudh               integer,
    cho_tongsocanbo_dh                  integer,
    cho_tongsocanbo_cd                  integer,
    cho_tongsocanbo_tc                  integer,
    cho_tongsocanbo_pt                  integer,
    cho_namhoatdong                     integer NOT NULL DEFAULT 0,
    cho_namcaitao                       integer,
    cho_donvikhaithac_madonvi           text,
    cho_donvikhaithac_tendonvi          text,
    cho_donvikhaithac_tenlanhdao        text,
    cho_donvikhaithac_diachi            text
);
