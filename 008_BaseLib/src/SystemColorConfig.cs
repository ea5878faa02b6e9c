/*
 * Holds one skin's colors. There are flat color properties, many of them getter-only aliases of a
 * few base colors, and nested ZDClone groups for localized names, up/down colors, grids, charts
 * and broker rows. Save writes a "[Property]" header and that group's own text for each nested
 * group. InitFromFile reads an INI file back by reflection, matching each section to a top-level
 * property and each key to a property of that property's value. InitFromGlovalues copies shared
 * GlobalValues colors into the flat properties, InitGlovaluesColor pushes grid and buy/sale colors
 * the other way, and RefreshStyle walks a control tree using the global config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TelnoRio.Common;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Concurrent;

namespace BaseLib
{
	/// <summary>
	/// Only the nested group properties reach the skin file through Save; the flat colors at this
	/// level come from GlobalValues, initializers or code.
	/// </summary>
	[Serializable]
	public class SystemColorConfig : ZDClone
	{
		/// <summary>
		/// NonSerialized keeps the renderer out of serialized state; it is runtime-only, exposed
		/// through DefaultMenuRender and skipped explicitly by GetString.
		/// </summary>
		[NonSerialized]
		private ToolStripProfessionalRenderer defaultMenuRender;
		/// <summary>
		/// Bare file name that Save appends to GlobalValues.SelfConfigPath plus the Skins folder,
		/// so it must be set before Save is called.
		/// </summary>
		public string FileName { get; set; }
		public int SkinNo { get; set; }

		/// <summary>
		/// Browsable(false) hides a member from a PropertyGrid, while the Browsable(true) members
		/// in this class are the ones a PropertyGrid lists.
		/// </summary>
		[Browsable(false)]
		public ToolStripProfessionalRenderer DefaultMenuRender
		{
			get { return defaultMenuRender; }
			set { defaultMenuRender = value; }
		}

		[Description("tableLayoutPanel_setItems_label2")]
		[Browsable(true)]
		[DefaultValue("")]
		public Color DefaultForeColor { get; set; }


		[Description("tableLayoutPanel_setItems_label1")]
		[Browsable(true)]
		public Color DefaultBackColor { get; set; }

		/// <summary>
		/// Getter-only aliases like this follow DefaultBackColor on every read, so they cannot be
		/// set on their own, and GetString skips them because CanWrite is false.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public Color DefaultBackColor2 { get { return DefaultBackColor; } }

		[Description("")]
		[Browsable(false)]
		public Color DefaultBackColor3 { get { return DefaultBackColor; } }

		[Description("FormStyleSet_DefaultBorderColor")]
		[Browsable(true)]
		public Color DefaultBorderColor { get; set; }

		/// <summary>
		/// Hover text uses the same color as normal text, so changing DefaultForeColor changes
		/// both.
		/// </summary>
		[Description("FormStyleSet_DefaultMouseEnterForeColor")]
		[Browsable(false)]
		public Color DefaultMouseEnterForeColor { get { return DefaultForeColor; } }

		[Description("FormStyleSet_DefaultMouseEnterBackColor")]
		[Browsable(true)]
		public Color DefaultMouseEnterBackColor { get; set; }

		[Description("FormStyleSet_DefaultSelectForeColor")]
		[Browsable(true)]
		public Color DefaultSelectForeColor { get; set; }

		[Description("FormStyleSet_DefaultSelectBackColor")]
		[Browsable(true)]
		public Color DefaultSelectBackColor { get; set; }

		[Description("")]
		[Browsable(true)]
		public Color DefaultMenuForeColor { get; set; }


		/// <summary>
		/// Every toolbar color is derived from a Default* color, so editing the Default* values is
		/// the only way to restyle toolbars through this class.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public Color ToolbarForeColor { get { return DefaultForeColor; } }

		[Description("")]
		[Browsable(false)]
		public Color ToolbarBackColor { get { return DefaultBackColor; } }

		[Description("")]
		[Browsable(false)]
		public Color ToolbarMouseEnterForeColor { get { return DefaultMouseEnterForeColor; } }

		[Description("")]
		[Browsable(false)]
		public Color ToolbarMouseEnterBackColor { get { return DefaultMouseEnterBackColor; } }

		[Description("")]
		[Browsable(false)]
		public Color ToolbarSelectForeColor { get { return DefaultSelectForeColor; } }

		/// <summary>
		/// Returns DefaultBackColor rather than DefaultSelectBackColor, so a selected toolbar item
		/// reports the normal background.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public Color ToolbarSelectBackColor { get { return DefaultBackColor; } }

		[Description("")]
		[Browsable(false)]
		public Color TabForeColor { get { return DefaultForeColor; } }

		[Description("")]
		[Browsable(false)]
		public Color TabBackColor { get; set; }

		/// <summary>
		/// Read from GlobalValues on each get rather than stored, so a clone of this config still
		/// follows later changes to the global values.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public Color TabMouseEnterForeColor { get { return GlobalValues.TabMouseEnterForeColor; } }

		[Description("")]
		[Browsable(false)]
		public Color TabMouseEnterBackColor { get { return GlobalValues.TabMouseEnterBackColor; } }

		[Description("FormStyleSet_TabSelectForeColor")]
		[Browsable(true)]
		public Color TabSelectForeColor { get; set; }

		[Description("FormStyleSet_TabSelectBackColor")]
		[Browsable(true)]
		public Color TabSelectBackColor { get; set; }

         /// <summary>
         /// With no Browsable attribute these default to visible in a PropertyGrid.
         /// </summary>
         public Color ContextMenuStripBackColor { get; set; }
         public Color ContextMenuStripMarginBackColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color MenuForeColor { get { return DefaultForeColor; } }

		[Description("")]
		[Browsable(false)]
		public Color MenuBackColor { get { return DefaultBackColor; } }

		[Description("")]
		[Browsable(false)]
		public Color MenuMouseEnterForeColor { get { return DefaultMouseEnterForeColor; } }

		[Description("")]
		[Browsable(false)]
		public Color MenuMouseEnterBackColor { get { return DefaultMouseEnterBackColor; } }

		[Description("FormStyleSet_MenuSelectForeColor")]
		[Browsable(true)]
		public Color MenuSelectForeColor { get; set; }

		[Description("FormStyleSet_MenuSelectBackColor")]
		[Browsable(true)]
		public Color MenuSelectBackColor { get; set; }

		[Description("tableLayoutPanel_setItems_label_Disable")]
		[Browsable(true)]
		public Color DisableColor { get; set; }

		/// <summary>
		/// Button and scrollbar colors are filled by InitFromGlovalues; they are not loaded from
		/// the skin file.
		/// </summary>
		[Description("0")]
		[Browsable(false)]
		public Color BtnForeColor { get; set; }

		[Description("0")]
		[Browsable(false)]
		public Color BtnBackColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color BtnBorderkColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color BtnMouseEnterForeColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color BtnMouseEnterBackColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color ScrollBarForeColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color ScrollBarMouseEnterForeColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color DisabledBackColor { get; set; }

		[Description("")]
		[Browsable(false)]
		public Color DisabledSignBackColor { get; set; }

		/// <summary>
		/// DefaultValue is metadata for designers and PropertyGrid only and assigns nothing;
		/// InitFromFile sets this to Red before reading the file.
		/// </summary>
		[Description("0")]
		[Browsable(true)]
		[DefaultValue("#ffaf03")]
		public Color TradeTimeForeColor { get; set; }

		[Description("0")]
		[Browsable(true)]
		[DefaultValue("")]
		public Color HoldDisplayBackColor { get; set; }

		[Description("0")]
		[Browsable(true)]
		[DefaultValue("")]
		public Color HoldDisplayForeColor { get; set; }

		[Description("0")]
		[Browsable(true)]
		[DefaultValue("")]
		public Color HoldDisplayItemForeColor { get; set; }

		[Description("0")]
		[Browsable(true)]
		[DefaultValue("")]
		public Color InputControlForeColor { get; set; }

		[Description("0")]
		[Browsable(true)]
		[DefaultValue("")]
		public Color InputControlBackColor { get; set; }

		/// <summary>
		/// Declared as a public field, not a property, so GetProperties never returns it:
		/// GetString, GetValue and SetValue do not see it.
		/// </summary>
		[Description("0")]
		[Browsable(true)]
		[DefaultValue("#814FFF")]
		public Color PositionLineForeColor = GlobalFunctions.getHtmlColor("#814FFF", Color.Red);

		public Color TitleMenuBackColor { get; set; }
		public Color BottomMenuBackColor { get; set; }
		public Color MainMenuBackColor { get; set; }
		public Color MainMenuSelectBackColor { get; set; }
		public Color MainMenuSelectForeColor { get; set; }

		public Color MainTitleForeColor { get; set; }


		public Color TradeDefaultForeColor { get; set; }
		public Color TradeDefaultBackColor { get; set; }
		/// <summary>
		/// TradeTabForeColor, TradeGridForeColor and TradeGridSelectForeColor all read
		/// TradeDefaultForeColor.
		/// </summary>
		public Color TradeTabForeColor { get { return TradeDefaultForeColor; } }
		public Color TradeTabBackColor { get; set; }
		public Color TradeTabPageSelectForeColor { get; set; }
		public Color TradeTabPageSelectBackColor { get; set; }

		public string TradeGridSkinName { get; set; }

		public Color TradeGridLineColor { get; set; }

		public Color TradeGridBackColor { get; set; }
		public Color TradeGridForeColor { get { return TradeDefaultForeColor; } }

		public Color TradeGridSelectBackColor { get; set; }
		public Color TradeGridSelectForeColor { get { return TradeDefaultForeColor; } }
		public Color TradeBorderkColor { get; set; }

		public Color ScrollBarBackColor { get; set; }
		public Color MarketScrollBarBackColor { get; set; }

		public Color CommondityItemBackColor { get; set; }

		/// <summary>
		/// Static, so one value is shared by every instance and every skin; reflection over
		/// instance properties never includes it.
		/// </summary>
		public static Color ItemContainerBackColor = GlobalFunctions.getHtmlColor("#d4d6d8", Color.Red);

		/// <summary>
		/// Each group is a ZDClone created by its initializer, so Save's ZDClone filter writes it
		/// and InitFromFile's null check never skips it.
		/// </summary>
		public ZDName Name { get; set; } = new ZDName();

		public DefaultColorConifg DefaultConfig { get; set; } = new DefaultColorConifg();

		public GridColorConfig MarketGridConfig { get; set; } = new GridColorConfig();

		public GridColorConfig TradeGridConfig { get; set; } = new GridColorConfig();

		public ChartColorConfig ChartConfig { get; set; } = new ChartColorConfig();

		public BrokerColorConifg BrokerConifg { get; set; } = new BrokerColorConifg();

		/// <summary>
		/// The as cast yields null if Clone returns anything other than a SystemColorConfig.
		/// </summary>
		public SystemColorConfig CloneObject()
		{
			return Clone() as SystemColorConfig;
		}

		public string GetString()
		{
			try
			{
				// Emits one "Name = value" line per writable public property of this class. For
				// example, an opaque red comes out as 255,255,0,0, in the A,R,G,B order that
				// InitFromFile accepts as four parts.
				PropertyInfo[] pis = typeof(SystemColorConfig).GetProperties();
				StringBuilder builder = new StringBuilder();

				for (int i = 0; i < pis.Count(); i++)
				{
					PropertyInfo pi = pis[i];

					if (!pi.CanWrite)
					{
						continue;
					}

					// Skipped because a renderer has no meaningful text form.
					if (pi.PropertyType == typeof(ToolStripProfessionalRenderer))
					{
						continue;
					}

					string valueText;
					object propertyValue = pi.GetValue(this, null);
					// A null value, such as an unset FileName, gives "FileName = " with an empty
					// value.
					if (propertyValue == null)
					{
						valueText = "";
					}
					else if (pi.PropertyType == typeof(Color))
					{
						Color color = (Color)pi.GetValue(this, null);
						valueText = string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
					}
					else
					{
						valueText = propertyValue.ToString();
					}
					builder.AppendFormat("{0} = {1}", pi.Name, valueText);
					builder.AppendLine();
				}
				return builder.ToString();
			}
			catch (Exception ex)
			{
				// On any failure the partial text is discarded and an empty string is returned
				// after logging.
				GlobalFunctions.logException(ex);
			}
			return "";
		}

		public void Save()
		{
			try
			{
				// Only writable properties whose value is a ZDClone pass the filter. Color and
				// string values fail the as cast, so the flat colors, FileName and SkinNo are not
				// written.
				PropertyInfo[] pis = typeof(SystemColorConfig).GetProperties();
				StringBuilder builder = new StringBuilder();

				for (int i = 0; i < pis.Count(); i++)
				{
					PropertyInfo pi = pis[i];

					if (!pi.CanWrite)
					{
						continue;
					}

					ZDClone p = pi.GetValue(this, null) as ZDClone;

					if (p == null)
					{
						continue;
					}

					// The section header is the property name, which is how InitFromFile finds the
					// same property again on load.
					builder.AppendFormat("[{0}]", pi.Name);
					builder.AppendLine();
					builder.AppendFormat(p.GetString());
				}

				// Errors are logged, not thrown, so a caller gets no signal that the write failed.
				GlobalFunctions.SaveFileContent(GlobalValues.SelfConfigPath + @"\Skins\" + FileName, builder.ToString());
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static SystemColorConfig LoadConfig(string path)
		{
			try
			{
				// InitFromFile catches its own errors, so a missing or broken file still yields a
				// config with initializer defaults; the catch below returns a fresh instance.
				SystemColorConfig colorConifg = new SystemColorConfig();
				colorConifg.InitFromFile(path);
				return colorConifg;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}

			return new SystemColorConfig();
		}

		public void InitFromFile(string path)
		{
			try
			{
				var config = this;
				// Set before reading so it is Red even when the file yields no sections.
				config.TradeTimeForeColor = Color.Red;

				Type objType = typeof(SystemColorConfig);
				PropertyInfo[] props = objType.GetProperties();

				// Maps each section name to its key/value rows; a null result leaves the instance
				// as constructed.
				ConcurrentDictionary<string, Dictionary<string, string>> list = GlobalFunctions.getIniFileContent(path, false);
				if (list == null)
				{
					return;
				}

				//构建对象
				foreach (var o in list)
				{
					string propName = o.Key.Trim();
					// Section names are trimmed and matched against top-level property names;
					// unknown sections are ignored.
					PropertyInfo pi = objType.GetProperty(propName);
					if (pi == null)
					{
						continue;
					}

					// Rows are applied to the object this property returns, so nested groups are
					// updated in place.
					object p = pi.GetValue(config, null);
					if (p == null)
					{
						continue;
					}

					Type t = p.GetType();
					var props2 = t.GetProperties();

					foreach (var row in o.Value)
					{
						try
						{
							string pName = row.Key.Trim();
							// The prefix test uses the untrimmed key, so " Font" with a leading
							// space is not treated as a font. Matching keys go to DeserializeFont
							// with the group's runtime type and instance.
							if (row.Key.StartsWith("Font"))
							{
								DeserializeFont(t, p, pName, row.Value);
								continue;
							}

							// Keys naming no property of the group are ignored, so stale or
							// misspelled entries do not stop loading.
							PropertyInfo pi2 = t.GetProperty(pName);
							if (pi2 == null)
							{
								continue;
							}

							if (pi2.PropertyType == typeof(Color))
							{
								// "0,128,255" gives opaque RGB(0,128,255), "128,0,128,255" gives
								// alpha 128, and any other part count leaves SystemColors.Control.
								string[] colors = row.Value.Split(',');
								Color c = SystemColors.Control;
								if (colors.Length == 3)
								{
									c = Color.FromArgb(colors[0].Int(), colors[1].Int(), colors[2].Int());
								}
								else if (colors.Length == 4)
								{
									c = Color.FromArgb(colors[0].Int(), colors[1].Int(), colors[2].Int(), colors[3].Int());
								}

								// Getter-only properties such as SelectionForeColor throw here,
								// and the per-row catch logs the error and moves to the next key.
								pi2.SetValue(p, c, null);
							}
							else if (pi2.PropertyType == typeof(string))
							{
								pi2.SetValue(p, row.Value.Trim(), null);
							}
							else if (pi2.PropertyType == typeof(int))
							{
								pi2.SetValue(p, row.Value.Int(), null);
							}
							else if (pi2.PropertyType == typeof(UpDownColorMode))
							{
								// The stored integer becomes the enum value directly, for example
								// 0 becomes the member whose value is 0; property types outside
								// these four branches are left untouched.
								pi2.SetValue(p, Enum.ToObject(typeof(UpDownColorMode), row.Value.Int()), null);
							}
						}
						catch (Exception ex)
						{
							// Catching per row means one bad value, such as a channel outside 0 to
							// 255 rejected by Color.FromArgb, skips only that key.
							GlobalFunctions.logException(ex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Two-level reflection read: ("DefaultConfig", "RedColor") returns DefaultConfig's boxed
		/// RedColor. An unknown name, a null group or an error all return null, the same as a null
		/// property value.
		/// </summary>
		public static object GetValue(SystemColorConfig config, string propertyName, string subPropertyName)
		{
			try
			{
				Type objType = typeof(SystemColorConfig);
				PropertyInfo pi = objType.GetProperty(propertyName);
				if (pi == null)
				{
					return null;
				}

				object p = pi.GetValue(config, null);
				if (p == null)
				{
					return null;
				}

				PropertyInfo pi2 = p.GetType().GetProperty(subPropertyName);
				if (pi2 == null)
				{
					return null;
				}
				return pi2.GetValue(p, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		/// <summary>
		/// The value must already have the sub-property's type, such as a boxed Color for a Color
		/// property; otherwise SetValue throws and the error is only logged.
		/// </summary>
		public static void SetValue(SystemColorConfig config, string propertyName, string subPropertyName, object value)
		{
			try
			{
				Type objType = typeof(SystemColorConfig);
				PropertyInfo pi = objType.GetProperty(propertyName);
				if (pi == null)
				{
					return;
				}

				object p = pi.GetValue(config, null);
				if (p == null)
				{
					return;
				}

				PropertyInfo pi2 = p.GetType().GetProperty(subPropertyName);
				if (pi2 == null)
				{
					return;
				}
				pi2.SetValue(p, value, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Copies GlobalValues into the flat colors, the reverse direction of InitGlovaluesColor;
		/// tab selection reuses the same global select colors as the default selection.
		/// </summary>
		public void InitFromGlovalues()
		{
			try
			{
				DefaultForeColor = GlobalValues.MainFontColor;
				DefaultBackColor = GlobalValues.MainMenuBackColor;
				DefaultBorderColor = GlobalValues.MainBorderColor;
				DefaultMouseEnterBackColor = GlobalValues.MainMouseEnterBackColor;
				DefaultSelectForeColor = GlobalValues.MainSelectForeColor;
				DefaultSelectBackColor = GlobalValues.MainSelectBackColor;

				TabSelectForeColor = GlobalValues.MainSelectForeColor;
				TabSelectBackColor = GlobalValues.MainSelectBackColor;

				MenuSelectForeColor = GlobalValues.SelectSWMenuFontColor;
				MenuSelectBackColor = GlobalValues.SelectSWMenuBackColor;

				DisableColor = GlobalValues.DisableColor;

				BtnForeColor = GlobalValues.BtnForeColor;
				BtnBackColor = GlobalValues.BtnBackColor;
				BtnBorderkColor = GlobalValues.BtnBorderkColor; ;
				BtnMouseEnterForeColor = GlobalValues.BtnMouseEnterForeColor;
				BtnMouseEnterBackColor = GlobalValues.BtnMouseEnterBackColor;

				ScrollBarForeColor = GlobalValues.BtnDragColor;
				ScrollBarMouseEnterForeColor = GlobalValues.BtnDragEnterColor;

				DefaultMenuForeColor = GlobalValues.MainMenuFontColor;
				

			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Publishes this skin's values to GlobalValues. Buy and sale colors go through
		/// DefaultConfig's UpDownColorMode, so calling this after loading applies the file's mode.
		/// </summary>
		public void InitGlovaluesColor()
		{
			try
			{
				GlobalValues.DataGridGridColor = MarketGridConfig.GridColor;
				GlobalValues.MarketDataForeColor = MarketGridConfig.RowForeColor;
				GlobalValues.MarketBackColor = MarketGridConfig.RowBackColor;

				GlobalValues.MarketHeaderForeColor = MarketGridConfig.HeaderForeColor;
				GlobalValues.MarketHeaderBackColor = MarketGridConfig.HeaderBackColor;
				GlobalValues.MarketDataSelectedForeColor = MarketGridConfig.SelectionForeColor;
				GlobalValues.MarketDataSelectedBackColor = MarketGridConfig.SelectionBackColor;

				GlobalValues.MainIOCSelectForeColor = ToolbarSelectForeColor;

				GlobalValues.buyForeColor = DefaultConfig.BuyColor;
				GlobalValues.saleForeColor = DefaultConfig.SaleColor;

				GlobalValues.DisableColor = DisableColor;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Recursive walk over a control tree. Only Form roots get a BackColor, labels get their
		/// text set, menu strips go through changeTxt, and container types are descended into.
		/// </summary>
		public static void RefreshStyle(Control control)
		{
			try
			{
				if (control == null)
				{
					return;
				}

				if (control is Form)
				{
					// Reads the shared GlobalValues.SystemColorConfig; if that is null, the
					// exception is caught and logged and the walk stops.
					control.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
				}

				if (control.Controls == null)
				{
					return;
				}

				foreach (Control itemControl in control.Controls)
				{
					// Child forms are skipped, so the walk stays within the form it was started
					// on.
					if (itemControl is Form)
					{
						continue;
					}

					// Controls using their own style refresh themselves, and their children are
					// not visited here.
					if (itemControl is IRefreshStyle && (itemControl as IRefreshStyle).UseCustomerStyle)
					{
						(itemControl as IRefreshStyle).RefreshStyle(false);
						continue;
					}

					// A separate if, not part of the chain below, so a MenuStrip is handled here
					// and then falls through the chain without a match.
					if (itemControl is MenuStrip)
					{
						GlobalFunctions.changeTxt(itemControl as MenuStrip);
					}

					if (itemControl is Form)
					{
						RefreshStyle(itemControl);
					}
					else if (itemControl is TableLayoutPanel)
					{
						RefreshStyle(itemControl);
					}
					else if (itemControl is Panel)
					{
						RefreshStyle(itemControl);
					}
					else if (itemControl is Label)
					{
						var labelItem = itemControl as Label;
						// The label is passed together with its parent control.
						GlobalFunctions.setLabelTxt(control, labelItem);
					}
					else if (itemControl is DevExpress.XtraLayout.LayoutControl
						|| itemControl is DevExpress.XtraEditors.SplitContainerControl
						|| itemControl is DevExpress.XtraEditors.SplitGroupPanel)
					{
						RefreshStyle(itemControl);
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		[Serializable]
		public class ZDName : ZDClone
		{
			/// <summary>
			/// Chooses zh_CN or zh_TW text by GlobalValues.Language and falls back to the English
			/// name for any other language; ToString returns this, so lists show the localized
			/// name.
			/// </summary>
			public string Name
			{
				get
				{
					if (GlobalValues.Language == CultureLanguage.zh_CN)
					{
						return Name_zh_CN;
					}
					else if (GlobalValues.Language == CultureLanguage.zh_TW)
					{
						return Name_zh_TW;
					}
					return Name_en_US;
				}
			}
			public string Name_zh_CN { get; set; }

			public string Name_zh_TW { get; set; }

			public string Name_en_US { get; set; }

			public override string ToString()
			{
				return Name;
			}
		}

		[Serializable]
		public class GridColorConfig : ZDClone
		{
			public Font Font { get; set; } = SystemFonts.DefaultFont;

			public Color GridColor { get; set; } = Color.FromKnownColor(KnownColor.ControlDarkDark);

			public int RowHeight { get; set; } = 26.ToDpiSize();

			public Color HeaderForeColor { get; set; } = Control.DefaultForeColor;

			public Color HeaderBackColor { get; set; } = SystemColors.AppWorkspace;

			public Color RowForeColor { get; set; } = Control.DefaultForeColor;

			public Color RowBackColor { get; set; } = SystemColors.AppWorkspace;

			/// <summary>
			/// Follows RowForeColor and has no setter, so a SelectionForeColor key in a skin file
			/// fails to load and is logged.
			/// </summary>
			public Color SelectionForeColor { get { return RowForeColor; } }

			/// <summary>
			/// Has no initializer, so it is Color.Empty until a file or code sets it.
			/// </summary>
			public Color SelectionBackColor { get; set; }
		}
		/// <summary>
		/// 图表
		/// </summary>
		[Serializable]
		public class ChartColorConfig : ZDClone
		{
			/// <summary>
			/// Has no initializer, so it is Color.Empty unless loaded from a file.
			/// </summary>
			public Color BackColor { get; set; }

			public Font Font { get; set; } = SystemFonts.DefaultFont;

			public Color TrendLineColor { get; set; } = GlobalFunctions.GetHtmlColor("#55a5ff");

			public Color AverageLineColor { get; set; } = GlobalFunctions.GetHtmlColor("#F3CB96");

			public Color LineColor1 { get; set; } = GlobalFunctions.GetHtmlColor("#ff9c00");

			public Color LineColor2 { get; set; } = GlobalFunctions.GetHtmlColor("#0036ff");

			public Color LineColor3 { get; set; } = GlobalFunctions.GetHtmlColor("#FFFF80FF");

			public Color LineColor4 { get; set; } = GlobalFunctions.GetHtmlColor("#FFEB85B3");

			public Color LineColor5 { get; set; } = GlobalFunctions.GetHtmlColor("#FFFF8040");

			public Color LineColor6 { get; set; } = GlobalFunctions.GetHtmlColor("#FF00FF80");

			public Color LineColor7 { get; set; } = GlobalFunctions.GetHtmlColor("#FF2894FF");

			public Color LineColor8 { get; set; } = GlobalFunctions.GetHtmlColor("#FFFF8080");

			public Color LineColor9 { get; set; } = GlobalFunctions.GetHtmlColor("#FFEC93DA");

			public Color LineColor10 { get; set; } = GlobalFunctions.GetHtmlColor("#FFE8EE6A");
		}

		[Serializable]
		public class DefaultColorConifg : ZDClone
		{
			public int ID { get; set; }

			/// <summary>
			/// With RedUp_GreenDown, BuyColor is RedColor, SaleColor is GreenColor and KSColor is
			/// BlueColor. Any other mode gives BuyColor GreenColor, SaleColor RedColor and KSColor
			/// RedColor.
			/// </summary>
			public UpDownColorMode UpDownColorMode { get; set; } = UpDownColorMode.RedUp_GreenDown;

			public Color RedColor { get; set; } = Color.Red;

			public Color GreenColor { get; set; } = Color.Green;

			public Color BlueColor { get; set; } = Color.SkyBlue;

			public Color BuyColor
			{
				get
				{
					if (UpDownColorMode == UpDownColorMode.RedUp_GreenDown)
					{
						return RedColor;
					}

					return GreenColor;
				}
			}

			public Color SaleColor
			{
				get
				{
					if (UpDownColorMode == UpDownColorMode.RedUp_GreenDown)
					{
						return GreenColor;
					}

					return RedColor;
				}
			}

			public Color KSColor
			{
				get
				{
					if (UpDownColorMode == UpDownColorMode.RedUp_GreenDown)
					{
						return BlueColor;
					}

					return RedColor;
				}
			}
		}

		/// <summary>
		/// 经纪商
		/// </summary>
		[Serializable]
		public class BrokerColorConifg : ZDClone
		{
			/// <summary>
			/// Buy and sale rows each have their own odd and even background colors, so alternating
			/// rows on each side can be told apart.
			/// </summary>
			public Color BrokerDispalyBackColor { get; set; } = GlobalFunctions.GetHtmlColor("#468cdb");

			public Color BuyOddRowBackColor { get; set; } = GlobalFunctions.GetHtmlColor("#15181a");

			public Color BuyEvenRowRowBackColor { get; set; } = GlobalFunctions.GetHtmlColor("#380f00");

			public Color SaleOddRowBackColor { get; set; } = GlobalFunctions.GetHtmlColor("#15181a");

			public Color SaleEvenRowRowBackColor { get; set; } = GlobalFunctions.GetHtmlColor("#072b1e");
		}
	}
}
