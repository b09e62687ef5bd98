/*
 * Exercises the shop business classes against the fresh SQLite database that TestDatabase rebuilds
 * for each test, so auto-numbered IDs start at 1 and tests can load rows by fixed IDs. Each test
 * adds rows, checks query order and loaded fields, updates one row, then deletes and confirms how
 * many rows remain. Steps within a test depend on the earlier ones.
 */
using System;
using System.Data;
using EnterpriseNET.BusinessLogicLayer;
using EnterpriseNET.DataAccessLayer;
using Xunit;

namespace EnterpriseNET.Tests
{
    /// <summary>
    /// Product classes, products, project cases and the shopping cart.
    /// </summary>
    public class ShopTests : TestDatabase
    {
        [Fact]
        public void CartAddLoadQueryUpdateRemoveDelete()
        {
            // Products are inserted straight through Database so that Cart2.Query has product
            // names to return alongside the cart rows.
            Database data = new Database();
            data.Insert("lanmelin_Product2", Row("ProductName", "Pen"));
            data.Insert("lanmelin_Product2", Row("ProductName", "Ink"));
            Cart2 cart = new Cart2();
            cart.Add(Row("MemberID", 7, "ProductID", 1, "Amount", 2));
            cart.Add(Row("MemberID", 7, "ProductID", 2, "Amount", 3));
            // This third row reuses product 1 but has ShoppingState 1, so it is counted by
            // LoadData and left out of Query.
            cart.Add(Row("MemberID", 7, "ProductID", 1, "Amount", 5, "ShoppingState", 1));
            cart.Add(Row("MemberID", 8, "ProductID", 2, "Amount", 1));

            cart.LoadData(7);
            Assert.True(cart.Exist);
            // CartID is expected to equal the ID of member 7's first cart row.
            Assert.Equal(1, cart.CartID);
            // LoadData keeps all three of member 7's rows in insertion order, including the
            // ShoppingState 1 row. Member 8's row is not loaded.
            Assert.Equal(new object[] { 1, 2, 1 }, cart.Products.ToArray());
            Assert.Equal(new object[] { 2, 3, 5 }, cart.Amount.ToArray());

            // This changes cart row 2 (Ink) from 3 to 4.
            cart.Update(Row("Amount", 4), 2);
            DataTable rows = Cart2.Query(7);
            Assert.Equal(2, rows.Rows.Count);
            // Amount comes back as long because SQLite returns integers as Int64.
            Assert.Equal(new object[] { "Pen", 2L, "Ink", 4L },
                new object[] { rows.Rows[0]["ProductName"], rows.Rows[0]["Amount"], rows.Rows[1]["ProductName"], rows.Rows[1]["Amount"] });

            // Cart row 3 is the ShoppingState 1 row.
            cart.RemoveBook(3);
            cart.Delete();
            Cart2 left = new Cart2();
            left.LoadData(7);
            Assert.False(left.Exist);
            Assert.Empty(left.Products);
            // After RemoveBook and Delete, member 7 has no cart rows left, but member 8's row
            // survives.
            Assert.Single(Cart2.Query(8).Rows);
        }

        [Fact]
        public void ProductAddQueryFilterLoadUpdateDelete()
        {
            ProductClass productClass = new ProductClass();
            // Because the database is fresh, Lamps gets class ID 1 and Desks gets ID 2. Desks has
            // the lower sort ID.
            productClass.Add(Row("ClassName", "Lamps", "ClassSortID", 2));
            productClass.Add(Row("ClassName", "Desks", "ClassSortID", 1));
            Product1 product = new Product1();
            product.Add(Row("ProductName", "Floor lamp", "ProductModel", "FL-1", "ClassID", 1, "ProductContent", "tall"));
            product.Add(Row("ProductName", "Desk lamp", "ProductModel", "DL-2", "ClassID", 1));
            product.Add(Row("ProductName", "Oak desk", "ProductModel", "OD-3", "ClassID", 2));

            // Expected order puts Desks (sort 1) ahead of Lamps (sort 2). Within Lamps, product 2
            // comes before product 1.
            DataView all = Product1.QueryProducts();
            Assert.Equal(3, all.Count);
            Assert.Equal(new object[] { "Oak desk", "Desks", "Floor lamp", "Lamps" },
                new object[] { all[0]["ProductName"], all[0]["ClassName"], all[2]["ProductName"], all[2]["ClassName"] });
            // The filter takes a class ID. Here 1 is Lamps.
            DataView lamps = Product1.QueryProductsFilter(1);
            Assert.Equal(new object[] { "Desk lamp", "Floor lamp" }, new object[] { lamps[0]["ProductName"], lamps[1]["ProductName"] });
            // The class with the lowest ClassSortID comes first.
            Assert.Equal("Desks", Product1.QueryProductClass()[0]["ClassName"]);

            product.LoadData(1);
            Assert.True(product.Exist);
            Assert.Equal(new object[] { "Floor lamp", "FL-1", 1, "tall" },
                new object[] { product.ProductName, product.ProductModel, product.ClassID, product.ProductContent });
            // Update writes only the given column and leaves the others as loaded.
            product.Update(Row("ProductModel", "FL-9"));
            product.LoadData(1);
            Assert.Equal("FL-9", product.ProductModel);
            // After Delete, LoadData(1) finds no row and sets Exist to false.
            product.Delete();
            product.LoadData(1);
            Assert.False(product.Exist);
            Assert.Equal(2, Product1.QueryProducts().Count);
        }

        [Fact]
        public void ProductClassAddQueryInSortOrderLoadUpdateDelete()
        {
            ProductClass productClass = new ProductClass();
            productClass.Add(Row("ClassName", "Lamps", "ClassSortID", 10));
            productClass.Add(Row("ClassName", "Desks", "ClassSortID", 2));

            // Desks (sort 2) precedes Lamps (sort 10), so ordering is numeric. A text sort would
            // put "10" first.
            DataView classes = ProductClass.QueryClassName();
            Assert.Equal(new object[] { "Desks", "Lamps" }, new object[] { classes[0]["ClassName"], classes[1]["ClassName"] });

            productClass.LoadData(1);
            Assert.True(productClass.Exist);
            Assert.Equal("Lamps", productClass.ClassName);
            // ClassSortID is exposed as a string even though it was stored as an int.
            Assert.Equal("10", productClass.ClassSortID);
            productClass.Update(Row("ClassName", "Lights"));
            productClass.LoadData(1);
            Assert.Equal("Lights", productClass.ClassName);
            productClass.Delete();
            productClass.LoadData(1);
            Assert.False(productClass.Exist);
            Assert.Single(ProductClass.QueryClassName());
        }

        [Fact]
        public void ProjectCaseAddQueryLoadUpdateDelete()
        {
            ProjectCase projectCase = new ProjectCase();
            projectCase.Add(Row("ProjectName", "Bridge", "PicPathSmall", "b.jpg", "ProjectContent", "steel"));
            // Columns left out of the Hashtable are simply not written.
            projectCase.Add(Row("ProjectName", "Tower"));

            DataView cases = ProjectCase.QueryProjectCase();
            // Cases come newest first: Tower (ID 2) before Bridge (ID 1).
            Assert.Equal(new object[] { "Tower", "Bridge" }, new object[] { cases[0]["ProjectName"], cases[1]["ProjectName"] });

            projectCase.LoadData(1);
            Assert.True(projectCase.Exist);
            Assert.Equal(new object[] { "Bridge", "b.jpg", "steel" },
                new object[] { projectCase.ProjectName, projectCase.PicPathSmall, projectCase.ProjectContent });
            projectCase.Update(Row("ProjectName", "Long bridge"));
            projectCase.LoadData(1);
            Assert.Equal("Long bridge", projectCase.ProjectName);
            projectCase.Delete();
            projectCase.LoadData(1);
            Assert.False(projectCase.Exist);
            // Only Tower is left after Bridge is deleted.
            Assert.Single(ProjectCase.QueryProjectCase());
        }
    }
}
