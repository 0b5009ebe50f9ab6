/*
 * Checks by reflection that generated resource classes agree with their resource managers. Every
 * string property must return non-blank text equal to a lookup by its own name. The neutral
 * resource set must hold exactly those names. Setting a culture without its own resources must
 * still yield the neutral text.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace ResourcesTests
{
    // Each generated resource class is one case of the same tests.
    public class ResourcesTests
    {
        /// <summary>
        /// Only public static string properties count, so ResourceManager and Culture are left out.
        /// Each remaining property name is treated as a resource key.
        /// </summary>
        private static PropertyInfo[] StringProperties(Type resources) =>
            resources.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

        private static ResourceManager Manager(Type resources) =>
            (ResourceManager)resources.GetProperty("ResourceManager").GetValue(null);

        [Theory]
        [InlineData(typeof(AutoDarkModeLib.Properties.Resources), 366)]
        [InlineData(typeof(AutoDarkModeConfig.Properties.Resources), 228)]
        public void EveryPropertyReturnsItsTextByKey(Type resources, int count)
        {
            PropertyInfo[] properties = StringProperties(resources);
            ResourceManager manager = Manager(resources);
            // The expected counts pin how many texts each class has, so adding or removing a key
            // fails here until the count changes.
            Assert.Equal(count, properties.Length);
            foreach (PropertyInfo property in properties)
            {
                string text = (string)property.GetValue(null);
                Assert.False(string.IsNullOrWhiteSpace(text), property.Name);
                // GetString without a culture argument uses the current UI culture.
                Assert.Equal(manager.GetString(property.Name), text);
            }
            // The neutral resources hold exactly the keys the class reads.
            ResourceSet neutral = manager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            // Passing tryParents false loads only the invariant set with no fallback. Ordinal
            // sorting makes the comparison independent of stored order.
            string[] keys = neutral.Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k, StringComparer.Ordinal).ToArray();
            Assert.Equal(properties.Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal), keys);
        }

        [Theory]
        [InlineData(typeof(AutoDarkModeLib.Properties.Resources))]
        [InlineData(typeof(AutoDarkModeConfig.Properties.Resources))]
        public void CultureWithoutResourcesFallsBackToNeutralText(Type resources)
        {
            PropertyInfo culture = resources.GetProperty("Culture");
            object before = culture.GetValue(null);
            ResourceManager manager = Manager(resources);
            try
            {
                culture.SetValue(null, new CultureInfo("de-DE"));
                foreach (PropertyInfo property in StringProperties(resources))
                    Assert.Equal(manager.GetString(property.Name, CultureInfo.InvariantCulture), property.GetValue(null));
            }
            finally
            {
                // Culture is static shared state, so it is restored even when an assertion fails.
                culture.SetValue(null, before);
            }
        }
    }
}
