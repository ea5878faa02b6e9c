/*
 * Every GoldenLabel joins a static list when created and leaves it on Dispose. SetColor can then
 * recolour all live labels at once, and labels made later take the stored colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// 标题文字标签：所有实例的文字颜色由 SetColor 统一设置
    /// </summary>
    public class GoldenLabel : Label
    {
        private static readonly List<GoldenLabel> instances = new List<GoldenLabel>();
        private static Color? color;

        public GoldenLabel()
        {
            lock (instances) instances.Add(this);
            // Labels made before any SetColor call keep the default colour.
            if (color.HasValue)
                base.ForeColor = color.Value;
        }

        /// <summary>
        /// 设置所有标题标签的文字颜色
        /// </summary>
        public static void SetColor(Color foreColor)
        {
            color = foreColor;
            lock (instances)
                foreach (var label in instances)
                    label.ForeColor = foreColor;
        }

        protected override void Dispose(bool disposing)
        {
            lock (instances) instances.Remove(this);
            base.Dispose(disposing);
        }
    }
}
