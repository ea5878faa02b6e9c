using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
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

        // A window's language pass (GlobalFunctions.changeFormLanguage, and MultiLanguage's for the newer windows) keeps
        // a radio button's designer caption when the language data has no text for it, as it does a label's.
        [Fact]
        public void TheLanguagePassKeepsARadioButtonsCaptionWithoutText()
        {
            using (Panel panel = new Panel { Name = "pnlSide" })
            {
                RadioButton radio = new RadioButton { Name = "rbBuyNoText", Text = "买入" };
                panel.Controls.Add(radio);
                GlobalFunctions.changeFormLanguage(panel);
                Assert.Equal("买入", radio.Text);
                MultiLanguage.InitControlValue(panel, true);
                Assert.Equal("买入", radio.Text);
            }
        }

        // A list whose designer sets IsNeedSetValue is filled by MultiLanguage.GetDataSource from the group its name
        // gives (the name cut at its last '_'), or else from its parent-qualified keys: every such list of the
        // program's windows finds entries in the language data.
        [Fact]
        public void EveryListThatReadsItsLanguageGroupFindsIt()
        {
            GlobalFunctions.loadResourceData();
            var assemblies = new[] { typeof(global::IxviVel.FormMain), typeof(global::BaseLib.GlobalValues), typeof(global::VelnoVik.FormModifyFutures),
                typeof(global::FenneLio.FormNewsInfo), typeof(global::ValneNia.FormMakerMain), typeof(global::SystemLogin.FormLogin) }.Select(t => t.Assembly);
            var names = assemblies.SelectMany(a => a.GetTypes()).Where(t => typeof(Control).IsAssignableFrom(t)).SelectMany(ListsThatReadTheirGroup).Distinct().ToList();
            // FormTimeSpanChoose's comboBox_exchanged is hidden and read by nothing
            var missing = names.Where(name => name != "comboBox_exchanged" && !GlobalValues.multiLanDicCommon.ContainsKey(name.LastIndexOf('_') > 0 ? name.Substring(0, name.LastIndexOf('_')) : name)
                && !GlobalValues.multiLanDic.Keys.Any(k => !k.StartsWith("Common_") && k.Contains("_" + name + "_"))).ToList();
            Assert.Contains("comboBox_marketnumber_clickorder", names);
            Assert.Empty(missing);
        }

        // the names (ldfld F; ldstr name; set_Name) of the ZDLookUpEdit fields that the type's methods set
        // IsNeedSetValue on (ldfld F; ldc.i4.1; set_IsNeedSetValue) and whose DataSource its code (or its lambdas)
        // does not set itself (ldfld F ... set_DataSource)
        private static IEnumerable<string> ListsThatReadTheirGroup(Type type)
        {
            var named = new Dictionary<FieldInfo, string>();
            var reading = new HashSet<FieldInfo>();
            var filled = new HashSet<FieldInfo>();
            var types = new[] { type }.Concat(type.GetNestedTypes(BindingFlags.NonPublic));
            foreach (MethodInfo method in types.SelectMany(t => t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            {
                byte[] il = method.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
                for (int i = 0; i + 15 <= il.Length; i++)
                {
                    if (il[i] != 0x7B)
                    {
                        continue;
                    }
                    FieldInfo field = Resolve(() => type.Module.ResolveField(BitConverter.ToInt32(il, i + 1)));
                    if (field == null || !typeof(ZDLookUpEdit).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    if (il[i + 5] == 0x17 && il[i + 6] == 0x6F && Resolve(() => type.Module.ResolveMethod(BitConverter.ToInt32(il, i + 7)))?.Name == "set_IsNeedSetValue")
                    {
                        reading.Add(field);
                    }
                    else if (il[i + 5] == 0x72 && il[i + 10] == 0x6F && Resolve(() => type.Module.ResolveMethod(BitConverter.ToInt32(il, i + 11)))?.Name == "set_Name")
                    {
                        named[field] = type.Module.ResolveString(BitConverter.ToInt32(il, i + 6));
                    }
                    for (int j = i + 5; j + 5 <= il.Length && j < i + 64; j++)
                    {
                        MemberInfo member = il[j] == 0x7B ? Resolve(() => type.Module.ResolveField(BitConverter.ToInt32(il, j + 1)))
                            : il[j] == 0x6F || il[j] == 0x28 ? Resolve(() => type.Module.ResolveMethod(BitConverter.ToInt32(il, j + 1))) : (MemberInfo)null;
                        if (member?.Name == "set_DataSource")
                        {
                            filled.Add(field);
                        }
                        // the statement ends at the next list or at a call that returns nothing
                        if (member?.Name == "set_DataSource" || (member as MethodInfo)?.ReturnType == typeof(void)
                            || member is FieldInfo && typeof(ZDLookUpEdit).IsAssignableFrom(((FieldInfo)member).FieldType))
                        {
                            break;
                        }
                    }
                }
            }
            return reading.Where(f => named.ContainsKey(f) && !filled.Contains(f)).Select(f => named[f]);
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

        private static T Resolve<T>(Func<T> resolve) where T : class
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
