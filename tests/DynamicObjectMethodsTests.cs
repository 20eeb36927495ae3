/*
 * Exercises DynamicObjectMethods through small fixture types whose same-named properties differ in
 * type between the client and service sides. Each copy must therefore convert a child object, a
 * list or array of items, or an enum to and from its name. The first two tests copy in opposite
 * directions, and the third matches names from an anonymous object regardless of case. The
 * CallMethod tests fill method parameters by name from a data row or an object, and the last test
 * pins which type pairs IsUserDefinedObject accepts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace ApplicationSettingsManager.Tests
{
    public enum Color { Red, Blue }
    public class Item { public string Value { get; set; } }
    public class ClientChild { public string Value { get; set; } }
    public class ServiceChild { public string Value { get; set; } }

    /// <summary>
    /// On Client, Kind is an enum and Mode a string, while on Service the two are swapped, so each
    /// direction of copying needs a conversion between Color and its name.
    /// </summary>
    public class Client
    {
        public ClientChild Child { get; set; }
        public List<Item> Items { get; set; }
        public Color Kind { get; set; }
        public string Mode { get; set; }
        public string Name { get; set; }
        public Color Shade { get; set; }
        public List<Color> Shades { get; set; }
    }

    public class Service
    {
        public ServiceChild Child { get; set; }
        public Item[] Items { get; set; }
        public string Kind { get; set; }
        public Color Mode { get; set; }
        public string Name { get; set; }
        public Color Shade { get; set; }
        public Color[] Shades { get; set; }
    }

    public class Role
    {
        public string RoleName { get; set; }
        public string TableID { get; set; }
        public Item[] Items { get; set; }
        public Color Shade { get; set; }
    }

    public static class Methods
    {
        /// <summary>
        /// Writes "null" for a missing third argument, so the expected "a/2/null" shows that the
        /// parameter with no matching column or property received null instead of failing the call.
        /// </summary>
        public static string Join(string name, int count, string missing) => $"{name}/{count}/{missing ?? "null"}";
    }

    public class DynamicObjectMethodsTests
    {
        [Fact]
        public void SetServiceTargetPropertyValuesCopiesTowardTheService()
        {
            var client = new Client
            {
                Child = new ClientChild { Value = "c" },
                Items = new List<Item> { new Item { Value = "a" }, new Item { Value = "b" } },
                Kind = Color.Blue,
                Mode = "Blue",
                Shade = Color.Blue,
                Shades = new List<Color> { Color.Blue },
            };
            // Service.Name is set beforehand and the client's Name stays null; the Name assertion
            // below checks that a null source value does not overwrite the target.
            var service = (Service)DynamicObjectMethods.SetServiceTargetPropertyValues(new Service { Name = "kept" }, client);
            Assert.Equal("c", service.Child.Value);
            // The client's List<Item> becomes an Item[] on the service, with the item values kept
            // in order.
            Assert.Equal(new[] { "a", "b" }, Array.ConvertAll(service.Items, i => i.Value));
            Assert.Equal("Blue", service.Kind);
            Assert.Equal(Color.Blue, service.Mode);
            Assert.Equal("kept", service.Name);
            Assert.Equal(Color.Blue, service.Shade);
            Assert.Equal(new[] { Color.Blue }, service.Shades);
        }

        [Fact]
        public void GetServiceSourcePropertyValuesCopiesFromTheService()
        {
            var service = new Service
            {
                Child = new ServiceChild { Value = "c" },
                Items = new[] { new Item { Value = "a" }, new Item { Value = "b" } },
                Mode = Color.Blue,
                Shade = Color.Blue,
                Shades = new[] { Color.Blue },
            };
            // Here the conversion runs the other way: Color.Blue in Service.Mode must arrive as
            // the string "Blue" in Client.Mode, and Item[] must become List<Item>.
            Client client = DynamicObjectMethods.GetServiceSourcePropertyValues(new Client(), service);
            Assert.Equal("c", client.Child.Value);
            Assert.Equal(new[] { "a", "b" }, client.Items.ConvertAll(i => i.Value));
            Assert.Equal("Blue", client.Mode);
            Assert.Equal(Color.Blue, client.Shade);
            Assert.Equal(new[] { Color.Blue }, client.Shades);
        }

        [Fact]
        public void GetServiceCamelCaseSourcePropertyValuesFindsCamelAndLowerCaseNames()
        {
            // The source names are roleName and tableid, so RoleName is found by camel case and
            // TableID only by a case-insensitive match.
            Role role = DynamicObjectMethods.GetServiceCamelCaseSourcePropertyValues(new Role(), new { roleName = "r", tableid = "t", items = new[] { new Item { Value = "i" } }, shade = Color.Blue });
            Assert.Equal("r", role.RoleName);
            Assert.Equal("t", role.TableID);
            Assert.Equal("i", role.Items[0].Value);
            Assert.Equal(Color.Blue, role.Shade);
        }

        [Fact]
        public void CallMethodTakesArgumentsFromADataRow()
        {
            var table = new DataTable();
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("count", typeof(int));
            table.Rows.Add("a", 2);
            // The row has only the columns name and count, so Join's third parameter, missing, has
            // no column to fill it.
            Assert.Equal("a/2/null", DynamicObjectMethods.CallMethod(typeof(Methods), "Join", table.Rows[0]));
            // DBNull from a column turns into null, while other values, such as a long, come back
            // unchanged.
            Assert.Null(DynamicObjectMethods.GetValueFromColumn(DBNull.Value));
            Assert.Equal(2L, DynamicObjectMethods.GetValueFromColumn(2L));
        }

        [Fact]
        public void CallMethodTakesArgumentsFromAnObject()
        {
            Assert.Equal("a/2/null", DynamicObjectMethods.CallMethod(typeof(Methods), "Join", (object)new { name = "a", count = 2 }));
        }

        [Fact]
        public void IsUserDefinedObjectBranches()
        {
            // Two framework value types are rejected and two distinct user classes accepted; two
            // generic collections are rejected, an enum is accepted even beside List<int>, an
            // array and a list of the same element type are accepted, and a class paired with a
            // list of itself is rejected.
            Assert.False(DynamicObjectMethods.IsUserDefinedObject(typeof(string), typeof(int)));
            Assert.True(DynamicObjectMethods.IsUserDefinedObject(typeof(Item), typeof(ClientChild)));
            Assert.False(DynamicObjectMethods.IsUserDefinedObject(typeof(List<int>), typeof(Dictionary<int, int>)));
            Assert.True(DynamicObjectMethods.IsUserDefinedObject(typeof(Color), typeof(List<int>)));
            Assert.True(DynamicObjectMethods.IsUserDefinedObject(typeof(Item[]), typeof(List<Item>)));
            Assert.False(DynamicObjectMethods.IsUserDefinedObject(typeof(Item), typeof(List<Item>)));
        }
    }
}
