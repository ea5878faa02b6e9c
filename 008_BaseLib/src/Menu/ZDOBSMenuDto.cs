/*
 * Holds one menu entry as a tree node: a display name, an enabled flag that starts true, and child
 * entries.
 */
using System.Collections.Generic;

namespace BaseLib.Menu
{
    /// <summary>
    /// 菜单项：名称、是否可用、子菜单
    /// </summary>
    public class ZDOBSMenuDto
    {
        public string menuName { get; set; }
        public bool enabled { get; set; } = true;
        public List<ZDOBSMenuDto> subMenuLst { get; set; } = new List<ZDOBSMenuDto>();
    }
}
