/*
 * Finds properties by name in an array and turns JSON arrays of arrays into rows of properties.
 */
using System;
using System.Collections.Generic;
using fr_ixvitor_evremex_model;
using evremex_csharp_model;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ralnovik
{
    public class PropertyUtil
    {
        /// <summary>
        /// Returns the first exact, case-sensitive name match. With createIfNotExits, a missing
        /// name is appended by resizing into a new array passed back through ref. The caller must
        /// store that array back, for example into its node, or the new entry is lost.
        /// </summary>
        public static property findPropertyByName(string name, ref property[] properties, bool createIfNotExits = false)
        {
            if (properties == null)
            {
                throw new Exception("properties cannot be null!!!");
            }

            foreach (var propertyToCheck in properties)
            {
                if (propertyToCheck.name == name)
                {
                    return propertyToCheck;
                }
            }

            if (createIfNotExits)
            {
                property newProperty = new property
                {
                    name = name
                };
                Array.Resize(ref properties, properties.Length + 1);
                properties[properties.Length - 1] = newProperty;
                return newProperty;
            }

            return null;
        }

        public static List<List<property>> convertJSONArrayToTable(JArray jsonArray)
        {
            List<List<property>> table = new List<List<property>>();
            // Every element must be an array of objects, or a cast throws. For example,
            // [[{…},{…}],[{…}]] gives two rows, holding two properties and one.
            for (int i = 0; i < jsonArray.Count(); i++)
            {
                JArray array = (JArray)jsonArray[i];
                List<property> row = new List<property>();
                for (int j = 0; j < array.Count(); j++)
                {
                    row.Add(JSONMarshaller.convertJsonProperty((JObject) array[j]));
                }
                table.Add(row);
            }

            return table;
        }

    }
}
