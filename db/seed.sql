-- Seed data: the code lists (names as in the export headers), the economic regions, a few
-- provinces with some of their districts and communes (code_2004), and the main menu. No markets.
INSERT INTO danh_muc (loai, ma, ten, thu_tu) VALUES
('VungKinhTe', '1', 'Trung du và miền núi phía Bắc', 1),
('VungKinhTe', '2', 'Đồng bằng sông Hồng', 2),
('VungKinhTe', '3', 'Bắc Trung Bộ và duyên hải miền Trung', 3),
('VungKinhTe', '4', 'Tây Nguyên', 4),
('VungKinhTe', '5', 'Đông Nam Bộ', 5),
('VungKinhTe', '6', 'Đồng bằng sông Cửu Long', 6),
('KhuVuc', 'TT', 'Thành thị', 1),
('KhuVuc', 'NT', 'Nông thôn', 2),
('HangCho', '1', 'Hạng I', 1),
('HangCho', '2', 'Hạng II', 2),
('HangCho', '3', 'Hạng III', 3),
('HangCho', '0', 'Tạm', 4),
('LoaiHinhCho', '1', 'Chợ đầu mối', 1),
('LoaiHinhCho', '2', 'Chợ chuyên doanh', 2),
('LoaiHinhCho', '3', 'Chợ dân sinh', 3),
('LoaiHinhCho', '4', 'Chợ trên sông', 4),
('LoaiHinhCho', '5', 'Chợ biên giới', 5),
('LoaiHinhCho', '6', 'Chợ cửa khẩu', 6),
('DonViQuanLy', 'DN', 'Doanh nghiệp', 1),
('DonViQuanLy', 'LHHTX', 'Liên hiệp HTX', 2),
('DonViQuanLy', 'HTX', 'HTX', 3),
('DonViQuanLy', 'BQL', 'Ban quản lý', 4),
('DonViQuanLy', 'TQL', 'Tổ quản lý', 5),
('TinhChatXayDung', 'KC', 'Kiến cố', 1),
('TinhChatXayDung', 'BKC', 'Bán kiên cố', 2),
('TinhChatXayDung', 'TAM', 'Tạm', 3),
('ThoiGianHoatDong', 'HN', 'Ngày', 1),
('ThoiGianHoatDong', 'P', 'Phiên', 2),
('ThoiGianHoatDong', 'D', 'Đêm', 3),
('PhamViHoatDong', '1', 'Xã/phường', 1),
('PhamViHoatDong', '2', 'Liên xã / liên phường', 2),
('PhamViHoatDong', '3', 'Huyện, quận /Liên huyện liên quận', 3),
('PhamViHoatDong', '4', 'Tỉnh, thành phố  / Liên tỉnh, thành phố', 4),
('PhamViHoatDong', '5', 'Liên vùng', 5),
('DonViKhaiThac', '1', 'UBND tỉnh, thành phố/ Huyện, Quận/ Phường, xã', 1),
('DonViKhaiThac', '2', 'DN', 2),
('DonViKhaiThac', '3', 'Liên hiệp HTX', 3),
('DonViKhaiThac', '4', 'HTX', 4),
('DonViKhaiThac', '5', 'Ban quản lý', 5),
('DonViKhaiThac', '6', 'Tổ quản lý', 6),
('LanhDaoQuanLy', 'TGD', 'Tổng Giám đốc', 1),
('LanhDaoQuanLy', 'GD', 'Giám đốc', 2),
('LanhDaoQuanLy', 'TBQL', 'Trưởng ban quản lý', 3),
('LanhDaoQuanLy', 'TTQL', 'Tổ trưởng tổ quản lý', 4);

INSERT INTO province (code_2004, name_vn) VALUES
('01', 'Hà Nội'),
('31', 'Hải Phòng'),
('48', 'Đà Nẵng'),
('79', 'Hồ Chí Minh');

INSERT INTO district (code_2004, name_vn, province_code) VALUES
('001', 'Ba Đình', '01'),
('002', 'Hoàn Kiếm', '01'),
('303', 'Hồng Bàng', '31'),
('490', 'Liên Chiểu', '48'),
('492', 'Hải Châu', '48'),
('760', 'Quận 1', '79'),
('770', 'Quận 3', '79');

INSERT INTO commune (code_2004, name_vn, district_code) VALUES
('00001', 'Phúc Xá', '001'),
('00004', 'Trúc Bạch', '001'),
('00037', 'Phúc Tân', '002'),
('00040', 'Đồng Xuân', '002'),
('11311', 'Quán Toan', '303'),
('20194', 'Hòa Hiệp Bắc', '490'),
('20227', 'Thạch Thang', '492'),
('26734', 'Tân Định', '760'),
('26737', 'Đa Kao', '760'),
('27139', 'Phường 8', '770');

INSERT INTO menu (url, menuname, thu_tu) VALUES
('/Index.aspx', 'Bản đồ điểm chợ', 1),
('/Report.aspx', 'Báo cáo thống kê', 2),
('/Tool.aspx', 'Quản trị hệ thống', 3);
