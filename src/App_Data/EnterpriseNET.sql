-- EnterpriseNET database: every table and view that the business logic layer names.
create table lanmelin_Admins (AdminID integer primary key, AdminAccount text, AdminPassword text, AdminLevel integer, AdminDescription text);

create table Lanmelin_AdvClass (AdvClassID integer primary key, AdvClassSortID integer, AdvClassName text, AddTime datetime default (datetime('now','localtime')));

create table Lanmelin_Adv (AdvID integer primary key, AdvSortID integer, AdvClassID integer, AdvName text, AdvPicUrl text, LinkUrl text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_Cart2 (CartID integer primary key, MemberID integer, ProductID integer, Amount integer, ShoppingState integer default 0, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_Product2 (ProductID integer primary key, ProductName text);

create table lanmelin_Feedback (FeedbackID integer primary key, FBStyle text, FBContent text, CompanyName text, FBName text, Email text, Fax text, Tel text, ZipCode text, Address text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_GuestBook (GuestBookID integer primary key, GuestName text, GuestPosition text, Sex text, CompanyName text, Tel text, Email text, WebSite text, GuestContent text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_JoinIn (JoinInID integer primary key, UserName text, Email text, MSN text, Skype text, CompanyName text, CompanyNum text, Contactor text, Sex text, Tel text, Fax text, Address text, WebSite text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_Kwd (KwdID integer primary key, KwdSortID integer, KwdName text, KwdClassID integer, KwdLinkUrl text, KwdDesc text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_Members (MemberID integer primary key, MemberAccount text, MemberPassword text, CompanyName text, Address text, ZipCode text, Contactor text, ContactorDuty text, Tel text, Fax text, Mobile text, Email text, WebSite text, MemberProfile text, CheckState integer, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_NewsClass (ClassID integer primary key, ClassName text);

create table lanmelin_News (NewsID integer primary key, ClassID integer, NewsTitle text, PicPathSmall text, PicPathBig text, SEOTitle text, SeoKeywords text, SeoDesc text, NewsContent text, ClickTimes integer, IsRelease integer, AddWho text, AddTime datetime default (datetime('now','localtime')), ReleaseTime datetime);

create view lanmelin_V_News as
select N.NewsID, N.ClassID, N.NewsTitle, N.PicPathSmall, N.PicPathBig, N.SEOTitle, N.SeoKeywords, N.SeoDesc, N.NewsContent, N.ClickTimes, N.AddWho, N.AddTime, C.ClassName
from lanmelin_News N inner join lanmelin_NewsClass C on N.ClassID = C.ClassID;

create table lanmelin_Order (OrderID integer primary key, OrderSubject text, OrderDesc text, CompanyName text, Manager text, Address text, ZipCode text, Tel text, Fax text, Mobile text, WebSite text, Email text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_Product1 (ProductID integer primary key, ProductName text, ProductModel text, ClassID integer, PicPathSmall text, PicPathBig text, ProductContent text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_ProductClass (ClassID integer primary key, ClassName text, ClassSortID integer, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_ProjectCase (ProjectID integer primary key, ProjectName text, PicPathSmall text, PicPathBig text, ProjectContent text, AddTime datetime default (datetime('now','localtime')));

create table Lanmelin_SiteConfig (SiteConfigID integer primary key, CompanyName text, LogoPicUrl text, LogoAlt text, ErweimaPicUrl text, ErweimaAlt text, MobilePicUrl text, MobileAlt text, Address text, Tel text, Contacts text, Tel400 text, Mobile text, Fax text, Email text, WebSite text, RecordNumber text, Statistics text, SiteProfile text, AddTime datetime default (datetime('now','localtime')));

insert into Lanmelin_SiteConfig (SiteConfigID, CompanyName, LogoPicUrl, LogoAlt, ErweimaPicUrl, ErweimaAlt, MobilePicUrl, MobileAlt, Address, Tel, Contacts, Tel400, Mobile, Fax, Email, WebSite, RecordNumber, Statistics, SiteProfile)
values (1, '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '');

create table lanmelin_SiteInfoClass (SiteInfoClassID integer primary key, LanguageVersion integer, SiteInfoSortID integer, SiteClassName text, SeoTitle text, SeoKeywords text, SeoDesc text, AddWho text, AddTime datetime default (datetime('now','localtime')));

create table lanmelin_SiteInfo (SiteInfoID integer primary key, SiteInfoClassID integer, SiteInfoTitle text, SeoTitle text, SeoKeywords text, SeoDesc text, SiteContent text, ClickTimes integer, AddTime datetime default (datetime('now','localtime')));

create view lanmelin_V_SiteInfo as
select S.SiteInfoID, S.SiteInfoTitle, C.SiteClassName, S.AddTime
from lanmelin_SiteInfo S inner join lanmelin_SiteInfoClass C on S.SiteInfoClassID = C.SiteInfoClassID;

create table lanmelin_MajorClass (MajorID integer primary key, MajorName text, MajorNameEn text);

create table lanmelin_SubClass (SubID integer primary key, SubSortID integer, MajorID integer, SubName text, SubNameEn text, SeoTitle text, SeoTitleEn text, SeoKeywords text, SeoKeywordsEn text, SeoDesc text, SeoDescEn text, AddTime datetime default (datetime('now','localtime')));

create view lanmelin_V_Major_Sub_Class as
select S.SubID, S.SubSortID, S.MajorID, M.MajorName, M.MajorNameEn, S.SubName, S.SubNameEn, S.SeoTitle, S.SeoTitleEn, S.SeoKeywords, S.SeoKeywordsEn, S.SeoDesc, S.SeoDescEn, S.AddTime
from lanmelin_SubClass S inner join lanmelin_MajorClass M on S.MajorID = M.MajorID;
