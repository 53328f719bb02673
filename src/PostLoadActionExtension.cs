/*
 * Converts PostLoadAction flag values to and from text. The static constructor fills a lookup
 * table once from every enum value, and GetDescription supplies the DescriptionAttribute text.
 * ConvertFromStringFlags parses '|'-separated names or descriptions through that table and ORs the
 * results. CorrectActionFlags keeps only the named actions present in both a desired and an
 * available set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

namespace Rendario.Applications.SAL
{
    public static class PostLoadActionExtension
    {
        /// <summary>
        /// Holds up to four keys per enum value: the name and the description, each as written and
        /// lowercased. ConvertFromString lowercases its input before lookup, so matching is
        /// case-insensitive.
        /// </summary>
        private static readonly Dictionary<string, PostLoadAction> valueTable = new Dictionary<string, PostLoadAction>();
        
        static PostLoadActionExtension()
        {
            IEnumerable<PostLoadAction> postLoadActions = GetAllOptionalPostLoadActions();
            foreach(PostLoadAction postLoadAction in postLoadActions)
            {
                string description = GetDescription(postLoadAction);

                // Each key is added only if absent, so when two values share a name or
                // description, the one that Enum.GetValues yields first keeps the key.
                if (!valueTable.ContainsKey(postLoadAction.ToString()))
                {
                    valueTable.Add(postLoadAction.ToString(), postLoadAction);
                }
                if (!valueTable.ContainsKey(postLoadAction.ToString().ToLower()))
                {
                    valueTable.Add(postLoadAction.ToString().ToLower(), postLoadAction);
                }
                if (!valueTable.ContainsKey(description))
                {
                    valueTable.Add(description, postLoadAction);
                }
                if (!valueTable.ContainsKey(description.ToLower()))
                {
                    valueTable.Add(description.ToLower(), postLoadAction);
                }
            }
        }

        public static IEnumerable<PostLoadAction> GetAllOptionalPostLoadActions()
        {
            return Enum.GetValues(typeof(PostLoadAction)).Cast<PostLoadAction>();
        }

        public static string GetDescription(this PostLoadAction value)
        {
            FieldInfo fi = typeof(PostLoadAction).GetField(value.ToString());
            // Falls back to the enum name when no DescriptionAttribute is present, or no single
            // field holds the value, as for combined flags.
            if (fi == null)
                return value.ToString();
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        private static PostLoadAction ConvertFromString(String value)
        {
            value = value.Trim().ToLower();
            // An unknown entry throws ArgumentOutOfRangeException, which aborts the whole flag
            // string.
            if (!valueTable.ContainsKey(value)) throw new ArgumentOutOfRangeException("There is no Selectable Optional Post Load Actions under the name: " + value);
            return valueTable[value];
        }

        public static PostLoadAction ConvertFromStringFlags(String values)
        {
            // Each part is trimmed, looked up case-insensitively and ORed onto None, so "a | b"
            // yields the union of the two actions, and any part that matches nothing makes the
            // whole call throw.
            String[] eachValue = values.Split('|');
            for (int pos = 0; pos < eachValue.Length; pos++)
            {
                eachValue[pos] = eachValue[pos].Trim();
            }

            PostLoadAction resultant = PostLoadAction.None;
            foreach (String value in eachValue)
            {
                resultant = resultant | ConvertFromString(value);
            }
            return resultant;
        }

        public static PostLoadAction CorrectActionFlags(PostLoadAction desiredSetting, PostLoadAction availableActions)
        {
            PostLoadAction postLoadAction = PostLoadAction.None;
            // Walks every named enum value and keeps those whose bits are all set in both
            // arguments; None always passes HasFlag but adds no bits. For desired a|b and
            // available b|c the result is b, and bits not covered by any named value are dropped.
            foreach (PostLoadAction postLoadActionType in GetAllOptionalPostLoadActions())
            {
                if (desiredSetting.HasFlag(postLoadActionType) && availableActions.HasFlag(postLoadActionType))
                {
                    postLoadAction = postLoadAction | postLoadActionType;
                }
            }
            return postLoadAction;
        }
    }
}
