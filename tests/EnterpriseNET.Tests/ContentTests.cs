/*
 * Runs the content classes of the business layer against the test database: rows are added, read
 * back through the query methods and LoadData, changed through Update and, where tested, removed
 * through Delete. The expected IDs are 1, 2, 3 in insert order, so each test relies on starting
 * from empty tables. Unless a test passes its own ordered SQL, the list queries are expected to
 * return the newest row first.
 */
using System;
using System.Data;
using EnterpriseNET.BusinessLogicLayer;
using EnterpriseNET.DataAccessLayer;
using Xunit;

namespace EnterpriseNET.Tests
{
    /// <summary>
    /// News, site pages and their classes, sub classes, keywords, ads and the site settings.
    /// </summary>
    public class ContentTests : TestDatabase
    {
        [Fact]
        public void NewsAddQueryFilterLoadUpdateDelete()
        {
            // The news classes are inserted directly as IDs 1 and 2, so the filtered query has
            // class names to join.
            Database data = new Database();
            data.Insert("lanmelin_NewsClass", Row("ClassName", "Company"));
            data.Insert("lanmelin_NewsClass", Row("ClassName", "Industry"));
            News news = new News();
            // This row sets every field that is checked later. The next two set only class and
            // title, so their other columns stay null.
            news.Add(Row("ClassID", 1, "NewsTitle", "Opening", "SEOTitle", "seo", "NewsContent", "We open", "ClickTimes", 3, "IsRelease", 1, "AddWho", "ann"));
            news.Add(Row("ClassID", 1, "NewsTitle", "Award"));
            news.Add(Row("ClassID", 2, "NewsTitle", "Market"));

            // QueryNews runs the caller's SQL, so this only counts the three stored items.
            Assert.Equal(3, News.QueryNews("select NewsID from lanmelin_News").Count);
            // Filtering by class 1 should give the two Company items newest first (Award, ID 2,
            // before Opening, ID 1), each with its ClassName joined in.
            DataView company = News.QueryNewsFilter(1);
            Assert.Equal(new object[] { 2, "Award", "Company", "Opening" },
                new object[] { company.Count, company[0]["NewsTitle"], company[0]["ClassName"], company[1]["NewsTitle"] });

            news.LoadData(1);
            Assert.True(news.exist);
            Assert.Equal(new object[] { 1, "Opening", "seo", "We open", 3, 1, "ann" },
                new object[] { news.classID, news.newsTitle, news.seoTitle, news.newsContent, news.clickTimes, news.isRelease, news.addWho });
            // Update takes no ID, so it is expected to change the row LoadData loaded last,
            // raising ClickTimes from 3 to 4.
            news.Update(Row("ClickTimes", 4));
            news.LoadData(1);
            Assert.Equal(4, news.clickTimes);
            // After Delete, reloading ID 1 must clear exist, and class 1 must keep only Award.
            news.Delete();
            news.LoadData(1);
            Assert.False(news.exist);
            Assert.Single(News.QueryNewsFilter(1));
        }

        [Fact]
        public void SiteInfoAddQueryWithClassNamesLoadUpdate()
        {
            // The page class is needed for the SiteClassName join and becomes ID 1.
            new SiteInfoClass().Add(Row("SiteClassName", "About"));
            SiteInfo siteInfo = new SiteInfo();
            siteInfo.Add(Row("SiteInfoClassID", 1, "SiteInfoTitle", "History", "SeoKeywords", "k", "SiteContent", "Since 1990", "ClickTimes", 2));
            siteInfo.Add(Row("SiteInfoClassID", 1, "SiteInfoTitle", "Team"));

            DataView pages = SiteInfo.QuerySiteInfo();
            // Team (ID 2) comes before History (ID 1), and both carry the class name About.
            Assert.Equal(new object[] { 2, "Team", "About", "History" },
                new object[] { pages.Count, pages[0]["SiteInfoTitle"], pages[0]["SiteClassName"], pages[1]["SiteInfoTitle"] });

            siteInfo.LoadData(1);
            Assert.True(siteInfo.exist);
            Assert.Equal(new object[] { 1, "History", "k", "Since 1990", 2 },
                new object[] { siteInfo.siteInfoClassID, siteInfo.siteInfoTitle, siteInfo.seoKeywords, siteInfo.siteContent, siteInfo.clickTimes });
            siteInfo.Update(Row("SiteContent", "Since 1991"));
            siteInfo.LoadData(1);
            Assert.Equal("Since 1991", siteInfo.siteContent);
        }

        [Fact]
        public void SiteInfoClassAddQueryLoadUpdateDelete()
        {
            SiteInfoClass siteInfoClass = new SiteInfoClass();
            siteInfoClass.Add(Row("SiteClassName", "About", "LanguageVersion", 1, "SiteInfoSortID", 2, "SeoDesc", "d"));
            siteInfoClass.Add(Row("SiteClassName", "Contact", "SiteInfoSortID", 1));

            // Ordering by SiteInfoSortID puts Contact (1) before About (2), against insert order.
            DataView classes = SiteInfoClass.QuerySiteInfoClass("select SiteClassName from lanmelin_SiteInfoClass order by SiteInfoSortID");
            Assert.Equal(new object[] { "Contact", "About" }, new object[] { classes[0]["SiteClassName"], classes[1]["SiteClassName"] });

            siteInfoClass.LoadData(1);
            Assert.True(siteInfoClass.exist);
            // LanguageVersion and SeoDesc were set only on the first row, so they prove the right
            // row was loaded.
            Assert.Equal(new object[] { "About", 1, 2, "d" },
                new object[] { siteInfoClass.siteClassName, siteInfoClass.languageVersion, siteInfoClass.siteInfoSortID, siteInfoClass.seoDesc });
            siteInfoClass.Update(Row("SiteClassName", "About us"));
            siteInfoClass.LoadData(1);
            Assert.Equal("About us", siteInfoClass.siteClassName);
            siteInfoClass.Delete();
            siteInfoClass.LoadData(1);
            Assert.False(siteInfoClass.exist);
        }

        [Fact]
        public void SubClassAddLoadWithMajorQueryUpdateDelete()
        {
            Database data = new Database();
            // The major classes are inserted directly as IDs 1 and 2; the subclasses refer to them
            // by MajorID.
            data.Insert("lanmelin_MajorClass", Row("MajorName", "灯具", "MajorNameEn", "Lamps"));
            data.Insert("lanmelin_MajorClass", Row("MajorName", "家具", "MajorNameEn", "Furniture"));
            SubClass subClass = new SubClass();
            subClass.Add(Row("MajorID", 1, "SubSortID", 2, "SubName", "台灯", "SubNameEn", "Desk lamps", "SeoTitleEn", "t"));
            subClass.Add(Row("MajorID", 1, "SubSortID", 1, "SubName", "落地灯", "SubNameEn", "Floor lamps"));
            subClass.Add(Row("MajorID", 2, "SubSortID", 1, "SubName", "桌子", "SubNameEn", "Desks"));

            subClass.LoadData(1);
            Assert.True(subClass.exist);
            Assert.Equal(new object[] { 1, 2, "台灯", "Desk lamps", "t" },
                new object[] { subClass.majorID, subClass.subSortID, subClass.subName, subClass.subNameEn, subClass.seoTitleEn });
            // LoadData1 is expected to fill majorName and majorNameEn as well; row 3 belongs to
            // major 2, so they come out as 家具 and Furniture.
            subClass.LoadData1(3);
            Assert.Equal(new object[] { "桌子", "家具", "Furniture" }, new object[] { subClass.subName, subClass.majorName, subClass.majorNameEn });

            DataView all = SubClass.QuerySubClass();
            // The expected order is lamps before desks and, within a major class, the lower
            // SubSortID first: 落地灯 (sort 1), 台灯 (sort 2), then 桌子.
            Assert.Equal(new object[] { 3, "落地灯", "灯具", "桌子" },
                new object[] { all.Count, all[0]["SubName"], all[0]["MajorName"], all[2]["SubName"] });
            // Major 1 holds two subclasses, and 落地灯 comes first with SubSortID 1.
            DataView lamps = SubClass.QuerySubClass(1);
            Assert.Equal(new object[] { 2, "落地灯" }, new object[] { lamps.Count, lamps[0]["SubName"] });
            Assert.Single(SubClass.QuerySubClass("select SubID from lanmelin_SubClass where MajorID = 2"));

            // The object is reloaded because its last load was row 3 through LoadData1, and Update
            // is expected to change the row loaded last.
            subClass.LoadData(1);
            subClass.Update(Row("SubName", "书桌灯"));
            subClass.LoadData(1);
            Assert.Equal("书桌灯", subClass.subName);
            subClass.Delete();
            subClass.LoadData(1);
            Assert.False(subClass.exist);
        }

        [Fact]
        public void KwdsAddQueryLoadUpdateDelete()
        {
            Kwds kwds = new Kwds();
            // Only this keyword sets class, link and description; the second one sets a name and
            // sort ID.
            kwds.Add(Row("KwdName", "lamp", "KwdSortID", 2, "KwdClassID", 5, "KwdLinkUrl", "/lamp", "KwdDesc", "d"));
            kwds.Add(Row("KwdName", "desk", "KwdSortID", 1));

            // Ordering by KwdSortID puts desk (1) before lamp (2).
            DataView found = Kwds.QueryKwds("select KwdName from lanmelin_Kwd order by KwdSortID");
            Assert.Equal(new object[] { "desk", "lamp" }, new object[] { found[0]["KwdName"], found[1]["KwdName"] });

            kwds.LoadData(1);
            Assert.True(kwds.exist);
            Assert.Equal(new object[] { "lamp", 2, 5, "/lamp", "d" }, new object[] { kwds.kwdName, kwds.kwdSortID, kwds.kwdClassID, kwds.kwdLinkUrl, kwds.kwdDesc });
            kwds.Update(Row("KwdLinkUrl", "/lamps"));
            kwds.LoadData(1);
            Assert.Equal("/lamps", kwds.kwdLinkUrl);
            kwds.Delete();
            kwds.LoadData(1);
            Assert.False(kwds.exist);
        }

        [Fact]
        public void AdvClassAddQueryLoadUpdateDelete()
        {
            AdvClass advClass = new AdvClass();
            advClass.Add(Row("AdvClassName", "Banner", "AdvClassSortID", 2));
            advClass.Add(Row("AdvClassName", "Side", "AdvClassSortID", 1));

            // Side (sort 1) comes before Banner (sort 2), against insert order.
            DataView classes = AdvClass.QueryAdvClass("select AdvClassName from Lanmelin_AdvClass order by AdvClassSortID");
            Assert.Equal(new object[] { "Side", "Banner" }, new object[] { classes[0]["AdvClassName"], classes[1]["AdvClassName"] });

            advClass.LoadData(1);
            Assert.True(advClass.exist);
            Assert.Equal(new object[] { "Banner", 2 }, new object[] { advClass.advClassName, advClass.advClassSortID });
            advClass.Update(Row("AdvClassName", "Top banner"));
            advClass.LoadData(1);
            Assert.Equal("Top banner", advClass.advClassName);
            advClass.Delete();
            advClass.LoadData(1);
            Assert.False(advClass.exist);
        }

        [Fact]
        public void AdvAddQueryFilterLoadUpdateDelete()
        {
            Adv adv = new Adv();
            adv.Add(Row("AdvName", "Spring", "AdvClassID", 1, "AdvSortID", 1, "AdvPicUrl", "s.jpg", "LinkUrl", "/spring"));
            adv.Add(Row("AdvName", "Summer", "AdvClassID", 1, "AdvSortID", 2));

            Assert.Equal(2, Adv.QueryAdv("select AdvID from Lanmelin_Adv where AdvClassID = 1").Count);
            // Both ads have AdvClassID 1, so the argument 2 does not select by class; the test
            // expects Summer alone.
            DataView filtered = Adv.QueryAdvFilter(2);
            Assert.Equal(new object[] { 1, "Summer" }, new object[] { filtered.Count, filtered[0]["AdvName"] });

            adv.LoadData(1);
            Assert.True(adv.exist);
            Assert.Equal(new object[] { "Spring", 1, 1, "s.jpg", "/spring" }, new object[] { adv.advName, adv.advClassID, adv.advSortID, adv.advPicUrl, adv.linkUrl });
            adv.Update(Row("LinkUrl", "/spring-sale"));
            adv.LoadData(1);
            Assert.Equal("/spring-sale", adv.linkUrl);
            adv.Delete();
            adv.LoadData(1);
            Assert.False(adv.exist);
        }

        [Fact]
        public void SiteConfigLoadsTheShippedRowAndUpdatesIt()
        {
            SiteConfig siteConfig = new SiteConfig();
            // The test expects row 1 to exist before any Add, with an empty company name, so the
            // schema has to supply it.
            siteConfig.LoadData(1);
            Assert.True(siteConfig.exist);
            Assert.Equal("", siteConfig.companyName);

            siteConfig.Update(Row("CompanyName", "Acme", "Tel400", "400-1", "SiteProfile", "We make lamps"));
            siteConfig.LoadData(1);
            // Fax was never set, so it is expected to load as an empty string.
            Assert.Equal(new object[] { 1, "Acme", "400-1", "We make lamps", "" },
                new object[] { siteConfig.siteConfigID, siteConfig.companyName, siteConfig.tel400, siteConfig.siteProfile, siteConfig.fax });
        }
    }
}
