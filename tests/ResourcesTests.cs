/*
 * Reads every public static property of Resources by reflection and requires a non-null value of
 * exactly the declared type, so each string, image and icon resolves.
 */
using System.Reflection;
using snw1.Properties;
using Xunit;

namespace snw1.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryStringImageAndIconIsEmbedded()
        {
            foreach (PropertyInfo property in typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // ResourceManager and Culture are infrastructure properties rather than resources.
                if (property.Name != "ResourceManager" && property.Name != "Culture")
                {
                    object value = property.GetValue(null);
                    Assert.True(value != null && value.GetType() == property.PropertyType, property.Name);
                }
            }
            Assert.Equal("サーバーに接続できません。", Resources.ERR_Server_Connect);
        }
    }
}
