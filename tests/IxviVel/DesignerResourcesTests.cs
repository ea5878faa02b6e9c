using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace Tests.IxviVel
{
    public class DesignerResourcesTests
    {
        // A designer that reads its resources (new ComponentResourceManager(typeof(T)) in its code) stops in
        // InitializeComponent when T's resources are not embedded: every such window and control of the
        // program's parts finds its resources, and each value in them reads back.
        [Fact]
        public void EveryDesignerThatReadsItsResourcesFindsThem()
        {
            var assemblies = new[] { typeof(global::IxviVel.FormMain), typeof(global::BaseLib.GlobalValues), typeof(global::VelnoVik.FormModifyFutures),
                typeof(global::FenneLio.FormNewsInfo), typeof(global::ValneNia.FormMakerMain), typeof(global::SystemLogin.FormLogin) }.Select(t => t.Assembly);
            var read = assemblies.SelectMany(a => a.GetTypes()).Where(t => typeof(Control).IsAssignableFrom(t)).SelectMany(ResourceTypesRead).Distinct().ToList();
            var failed = new List<string>();
            foreach (Type type in read)
            {
                try
                {
                    ResourceSet set = new ComponentResourceManager(type).GetResourceSet(CultureInfo.InvariantCulture, true, false);
                    if (set == null)
                    {
                        failed.Add(type.FullName + ": none embedded");
                        continue;
                    }
                    foreach (DictionaryEntry entry in set)
                    {
                        GC.KeepAlive(entry.Value);
                    }
                }
                catch (Exception ex)
                {
                    failed.Add(type.FullName + ": " + ex.GetType().Name);
                }
            }
            Assert.Contains(typeof(global::VelnoVik.FormModifyFutures), read);
            Assert.Empty(failed);
        }

        // the types T of the ComponentResourceManager(typeof(T)) that the type's own methods create (ldtoken T ... newobj)
        // and read from (GetObject, GetString, ApplyResources)
        private static IEnumerable<Type> ResourceTypesRead(Type type)
        {
            foreach (MethodInfo method in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                byte[] il = method.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
                Type lastToken = null;
                var created = new List<Type>();
                bool reads = false;
                for (int i = 0; i + 4 < il.Length; i++)
                {
                    int token = BitConverter.ToInt32(il, i + 1);
                    if (il[i] == 0xD0)
                    {
                        lastToken = Resolve(() => type.Module.ResolveType(token)) ?? lastToken;
                    }
                    else if (il[i] == 0x73 && lastToken != null && Resolve(() => type.Module.ResolveMethod(token).DeclaringType) == typeof(ComponentResourceManager))
                    {
                        created.Add(lastToken);
                    }
                    else if (il[i] == 0x6F && typeof(ResourceManager).IsAssignableFrom(Resolve(() => type.Module.ResolveMethod(token).DeclaringType)))
                    {
                        reads = true;
                    }
                }
                if (reads)
                {
                    foreach (Type read in created)
                    {
                        yield return read;
                    }
                }
            }
        }

        private static Type Resolve(Func<Type> resolve)
        {
            try
            {
                return resolve();
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
