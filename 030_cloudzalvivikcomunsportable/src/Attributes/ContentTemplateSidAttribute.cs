/*
 * Tags a member with a content template identifier string. GetContentTemplateSid reads that string
 * back from a PropertyInfo and returns null when the property lacks the attribute.
 */
using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.portable.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ContentTemplateSidAttribute : Attribute
    {
        string contentTemplateSid;

        public ContentTemplateSidAttribute(string contentTemplateSid)
        {
            ContentTemplateSid = contentTemplateSid;
        }

        public string ContentTemplateSid { get => contentTemplateSid; set => contentTemplateSid = value; }

        /// <summary>
        /// AttributeUsage allows any target, but this helper can only query properties. Passing
        /// null throws a NullReferenceException at the GetCustomAttributes call.
        /// </summary>
        public static String GetContentTemplateSid(PropertyInfo field)
        {
            var attributes = (ContentTemplateSidAttribute[])field.GetCustomAttributes(
              typeof(ContentTemplateSidAttribute), false);

            if (attributes.Length == 0)
                return null;

            return attributes[0].ContentTemplateSid;
        }
    }
}
