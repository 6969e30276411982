/*
 * Treats null, JSON null, empty arrays, empty objects and empty strings as empty. Whitespace-only
 * strings and zero still count as values.
 */
using System;
using Newtonsoft.Json.Linq;

namespace ralnovik
{
    public class JSONUtil
    {
        public static bool IsNullOrEmpty(JToken token)
        {
            return (token == null ||
                   (token.Type == JTokenType.Array && !token.HasValues) ||
                   (token.Type == JTokenType.Object && !token.HasValues) ||
                   (token.Type == JTokenType.String && token.ToString() == String.Empty) ||
                   (token.Type == JTokenType.Null));
        }

    }
}
