// Stand-in for the phone's XAML loading: reads a page's or the App's XAML, embedded in the app
// by its path, and builds its elements onto the component. Element types come from their
// xmlns (the presentation namespace is System.Windows.Controls and .Shapes, clr-namespace:X is
// X); x:Name is kept for FindName; an attribute naming an event wires the component's method of
// that name, one naming a property of the stand-in sets it; the rest is ignored.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace Microsoft.Phone
{
    internal static class Xaml
    {
        private static readonly XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        // "/MainPage.xaml" and "/Assembly;component/MainPage.xaml" both name "MainPage.xaml".
        private static XElement Read(Assembly assembly, string uri)
        {
            using (var stream = assembly.GetManifestResourceStream(uri.Split(";component/").Last().TrimStart('/')))
                return stream == null ? null : XElement.Load(stream);
        }

        internal static void Load(object component, string uri)
        {
            Build(Read(component.GetType().Assembly, uri), component, component);
        }

        // Creates the x:Class of the app's XAML at uri, or returns null where there is none.
        internal static object CreateClass(string uri)
        {
            Assembly app = Application.Current.GetType().Assembly;
            XElement xaml = Read(app, uri);
            if (xaml == null)
                return null;
            return Activator.CreateInstance(app.GetType((string)xaml.Attribute(x + "Class"), true));
        }

        private static void Build(XElement xaml, object target, object component)
        {
            foreach (XAttribute attribute in xaml.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == x + "Name" && component is PhoneApplicationPage page)
                    page.Names[attribute.Value] = target;
                if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None)
                    continue;
                EventInfo evt = target.GetType().GetEvent(name);
                PropertyInfo property = target.GetType().GetProperty(name);
                if (evt != null)
                {
                    MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    evt.AddEventHandler(target, Delegate.CreateDelegate(evt.EventHandlerType, component, handler));
                }
                else if (property != null && property.CanWrite && !attribute.Value.StartsWith("{"))
                {
                    if (property.PropertyType.IsEnum)
                        property.SetValue(target, Enum.Parse(property.PropertyType, attribute.Value));
                    else if (property.PropertyType.IsAssignableFrom(typeof(string)))
                        property.SetValue(target, attribute.Value);
                }
            }
            foreach (XElement child in xaml.Elements())
            {
                if (child.Name.LocalName.Contains('.'))
                {
                    // Owner.Property: only a list property, such as ApplicationLifetimeObjects, is filled.
                    var list = target.GetType().GetProperty(child.Name.LocalName.Split('.')[1])?.GetValue(target) as IList;
                    foreach (XElement item in list == null ? Enumerable.Empty<XElement>() : child.Elements())
                    {
                        object element = Create(item);
                        if (element == null)
                            continue;
                        Build(item, element, component);
                        list.Add(element);
                    }
                }
                else
                {
                    object element = Create(child);
                    if (element != null)
                        Build(child, element, component);
                }
            }
        }

        private static object Create(XElement xaml)
        {
            string ns = xaml.Name.NamespaceName;
            string[] clrNamespaces = ns == Presentation
                ? new[] { "System.Windows.Controls", "System.Windows.Shapes" }
                : new[] { ns.Split(';')[0].Replace("clr-namespace:", "") };
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => clrNamespaces.Select(clr => assembly.GetType(clr + "." + xaml.Name.LocalName)))
                .FirstOrDefault(t => t != null);
            return type == null ? null : Activator.CreateInstance(type);
        }
    }
}
