/*
 * Reads a layering configuration from an XML file into plain item objects. The five Load methods
 * that take a file path open the file on first use through Open and cache the parsed XmlDocument
 * in xmlDoc, so later calls read that same document whatever path they pass. Each method finds the
 * first root child with its own element name and hands that child's children to the matching item
 * class's InitByNode. InitByNode accepts only its own element name and reads required attributes.
 * LoadTables also asks GetTableChildrenEvent subscribers for second-level tables and appends them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace TeldaRex.Class
{
    /// <summary>
    /// 分层表配置信息，从XML配置文件读取分层表、坐标轴表、分类及属性条件的配置
    /// </summary>
    public class LayerTableConfig
    {
        /// <summary>
        /// 获取表子节点事件
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public delegate Dictionary<string, string> GetTableChildren(string tableName);
        /// <summary>
        /// Raised by LoadTables(string) once per configured layer table, with that table's name.
        /// The handler returns a dictionary that maps child table names to aliases. With several
        /// handlers attached, only the last handler's return value is used, as with any multicast
        /// delegate that returns a value.
        /// </summary>
        public event GetTableChildren GetTableChildrenEvent;

        /// <summary>
        /// 已加载的配置文件
        /// </summary>
        private XmlDocument xmlDoc = null;
        /// <summary>
        /// 存储最后一次出错原因
        /// </summary>
        private string m_lastErr = "";

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool Open(string filePath)
        {
            // A fresh document replaces any earlier one, and each failure path sets it back to
            // null. Callers therefore test xmlDoc == null to learn that nothing was loaded.
            xmlDoc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            // A missing file returns false without touching m_lastErr, so m_lastErr can still hold
            // the text of an earlier failure.
            if (!File.Exists(filePath))
            {
                xmlDoc = null;
                return false;
            }
            try
            {
                xmlDoc.Load(filePath);
            }
            catch (Exception e)
            {
                m_lastErr = e.ToString();
                xmlDoc = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取表配置信息
        /// </summary>
        /// <param name="filePath">配置文件</param>
        /// <returns></returns>
        public List<LayerItem> LoadTables(string filePath)
        {
            // Open runs only while nothing is cached; once one file is loaded, this and every
            // other Load method ignore filePath. The bool result of Open is not checked here,
            // because the null test below covers both failure paths.
            if (xmlDoc == null)
            {
                Open(filePath);
            }
            if (xmlDoc == null || xmlDoc.DocumentElement == null)
            {
                return null;
            }
            // Stays null when the root has no LayerTableConfig child, so the caller gets null
            // rather than an empty list.
            List<LayerItem> layerItemList = null;
            XmlElement rootElement = xmlDoc.DocumentElement;
            // Only the first LayerTableConfig section is read; the break stops there.
            foreach (XmlNode node in rootElement.ChildNodes)
            {
                if (!node.Name.Equals("LayerTableConfig"))
                {
                    continue;
                }
                else
                {
                    layerItemList = LoadTables(node);
                    break;
                }
            }
            //将支持查询的表摘出来,从其中获取2级的表层
            if (GetTableChildrenEvent != null && layerItemList != null)
            {
                // Children are gathered in a separate list and appended after the loop, because
                // adding to layerItemList while enumerating it would make the foreach throw. This
                // also means appended child tables are never queried for children of their own.
                List<LayerItem> childItems = new List<LayerItem>();
                foreach (LayerItem item in layerItemList)
                {
                    // Example: for two configured tables where the handler returns three entries
                    // for the first and none for the second, the result has five items. The two
                    // originals come first, followed by the three children.
                    Dictionary<string, string> queryItems = GetTableChildrenEvent(item.LayerTableName);
                    foreach (KeyValuePair<string, string> query in queryItems)
                    {
                        LayerItem qItem = new LayerItem();
                        qItem.LayerTableName = query.Key;
                        qItem.LayerTableAlias = query.Value;
                        // Child tables inherit the parent's name and color columns; only the table
                        // name and alias come from the handler.
                        qItem.LayerNameCol = item.LayerNameCol;
                        qItem.ColorCol = item.ColorCol;
                        childItems.Add(qItem);
                    }
                }
                layerItemList.AddRange(childItems);
            }
            return layerItemList;
        }

        /// <summary>
        /// 读取指定节点的表信息
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public List<LayerItem> LoadTables(XmlNode node)
        {
            // Returns an empty list, not null, when node is not a LayerTableConfig element, unlike
            // the string overload.
            List<LayerItem> layerItemList = new List<LayerItem>();
            if (!node.Name.Equals("LayerTableConfig"))
            {
                return layerItemList;
            }
            foreach (XmlNode childNode in node.ChildNodes)
            {
                LayerItem tmpLayerItem = new LayerItem();
                // Children that are not LayerItem elements, including comment nodes, fail
                // InitByNode and are skipped. A LayerItem that lacks one of its attributes throws
                // out of this method instead.
                if (!tmpLayerItem.InitByNode(childNode))
                {
                    continue;
                }
                layerItemList.Add(tmpLayerItem);
            }
            return layerItemList;
        }

        /// <summary>
        /// 读取需要显示的表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<TableItem> LoadAxisTables(string filePath)
        {
            if (xmlDoc == null)
            {
                Open(filePath);
            }
            if (xmlDoc == null || xmlDoc.DocumentElement == null)
            {
                return null;
            }
            // Null when no AxisTableConfig section exists; empty when the first such section has
            // no TableItem children.
            List<TableItem> tableList = null;
            XmlElement rootElement = xmlDoc.DocumentElement;
            TableItem item = null;
            foreach (XmlNode node in rootElement.ChildNodes)
            {
                if (!node.Name.Equals("AxisTableConfig"))
                {
                    continue;
                }
                else
                {
                    tableList = new List<TableItem>();
                    foreach (XmlNode itemNode in node.ChildNodes)
                    {
                        item = new TableItem();
                        if (!item.InitByNode(itemNode))
                        {
                            continue;
                        }
                        tableList.Add(item);
                    }

                    break;
                }
            }
            return tableList;
        }

        /// <summary>
        /// 读取所有的分层配置名称
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<ClassifyItem> LoadClassify(string filePath)
        {
            if (xmlDoc == null)
            {
                Open(filePath);
            }
            if (xmlDoc == null || xmlDoc.DocumentElement == null)
            {
                return null;
            }
            // Same shape as LoadAxisTables: null without a ClassifyConfig section, otherwise the
            // ClassifyItem children of the first such section.
            List<ClassifyItem> nameList = null;
            XmlElement rootElement = xmlDoc.DocumentElement;
            ClassifyItem item = null;
            foreach (XmlNode node in rootElement.ChildNodes)
            {
                if (!node.Name.Equals("ClassifyConfig"))
                {
                    continue;
                }
                else
                {
                    nameList = new List<ClassifyItem>();
                    foreach (XmlNode itemNode in node.ChildNodes)
                    {
                        item = new ClassifyItem();
                        if (!item.InitByNode(itemNode))
                        {
                            continue;
                        }
                        nameList.Add(item);
                    }

                    break;
                }
            }
            return nameList;
        }

        /// <summary>
        /// 读取地层的属性条件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public AttributeCondition LoadAttriCondition(string filePath)
        {
            if (xmlDoc == null)
            {
                Open(filePath);
            }
            if (xmlDoc == null || xmlDoc.DocumentElement == null)
            {
                return null;
            }
            XmlElement rootElement = xmlDoc.DocumentElement;
            AttributeCondition conditionitem = null;
            foreach (XmlNode node in rootElement.ChildNodes)
            {
                if (!node.Name.Equals("AttributeConfig"))
                {
                    continue;
                }
                else
                {
                    conditionitem = new AttributeCondition();
                    // Both attributes must be present and must parse with Convert.ToBoolean, which
                    // accepts true or false in any letter case. Any other text throws a
                    // FormatException to the caller.
                    conditionitem.ShowWellList = Convert.ToBoolean(node.Attributes["showWellList"].Value);
                    conditionitem.ShowRange = Convert.ToBoolean(node.Attributes["showRange"].Value);

                    break;
                }
            }
            return conditionitem;
        }
        /// <summary>
        /// 读取属性量表的配置
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<LayerItem> LoadClassifyTables(string filePath)
        {
            if (xmlDoc == null)
            {
                Open(filePath);
            }
            if (xmlDoc == null || xmlDoc.DocumentElement == null)
            {
                return null;
            }
            // Reuses LayerItem parsing for the first ClassifyTable section but, unlike LoadTables,
            // does not raise GetTableChildrenEvent for these entries.
            List<LayerItem> nameList = null;
            XmlElement rootElement = xmlDoc.DocumentElement;
            LayerItem item = null;
            foreach (XmlNode node in rootElement.ChildNodes)
            {
                if (!node.Name.Equals("ClassifyTable"))
                {
                    continue;
                }
                else
                {
                    nameList = new List<LayerItem>();
                    foreach (XmlNode itemNode in node.ChildNodes)
                    {
                        item = new LayerItem();
                        if (!item.InitByNode(itemNode))
                        {
                            continue;
                        }
                        nameList.Add(item);
                    }

                    break;
                }
            }
            return nameList;
        }
    }

    /// <summary>
    /// One table entry: table name, alias, and the column names used for the layer name and the
    /// color, filled from a LayerItem element by InitByNode.
    /// </summary>
    public class LayerItem
    {
        /// <summary>
        /// 获取颜色的列
        /// </summary>
        public string ColorCol
        {
            get;
            set;
        }
        /// <summary>
        /// 获取名称的列
        /// </summary>
        public string LayerNameCol
        {
            get;
            set;
        }
        /// <summary>
        /// 获取表名
        /// </summary>
        public string LayerTableName
        {
            get;
            set;
        }
        /// <summary>
        /// 获取别名
        /// </summary>
        public string LayerTableAlias
        {
            get;
            set;
        }
        /// <summary>
        /// 从节点结构读取设置
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool InitByNode(XmlNode node)
        {
            // Other element names return false, so the callers' loops skip them without throwing.
            if (!node.Name.Equals("LayerItem"))
            {
                return false;
            }
            // All four attributes are required. A missing one makes the attribute indexer return
            // null, and reading Value then throws; properties assigned before that point keep
            // their new values.
            ColorCol = node.Attributes["color_col"].Value.ToString();
            LayerNameCol = node.Attributes["layer_name_col"].Value.ToString();
            LayerTableName = node.Attributes["layer_table_name"].Value.ToString();
            LayerTableAlias = node.Attributes["layer_table_alias"].Value.ToString();
            return true;
        }
    }
    /// <summary>
    /// Two display flags, read by LoadAttriCondition from the showWellList and showRange attributes
    /// of the AttributeConfig section.
    /// </summary>
    public class AttributeCondition
    {
        public bool ShowWellList
        {
            get;
            set;
        }

        public bool ShowRange
        {
            get;
            set;
        }
    }

    public class TableItem
    {
        /// <summary>
        /// 元素所在表格是否显示
        /// </summary>
        public bool TableVisible
        {
            get;
            set;
        }
        /// <summary>
        /// 获取表名
        /// </summary>
        public string TableName
        {
            get;
            set;
        }
        /// <summary>
        /// 获取别名
        /// </summary>
        public string TableAlias
        {
            get;
            set;
        }

        /// <summary>
        /// 从节点结构读取设置
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool InitByNode(XmlNode node)
        {
            if (!node.Name.Equals("TableItem"))
            {
                return false;
            }
            TableName = node.Attributes["name"].Value.ToString();
            TableAlias = node.Attributes["alias"].Value.ToString();
            // visible must be true or false in any letter case; otherwise Convert.ToBoolean
            // throws.
            TableVisible = Convert.ToBoolean(node.Attributes["visible"].Value);
            return true;
        }
    }

    /// <summary>
    /// One entry of the ClassifyConfig section, parsed from the name, alias and visible attributes
    /// in the same way as TableItem, but from ClassifyItem elements.
    /// </summary>
    public class ClassifyItem
    {
        /// <summary>
        /// 元素所在表格是否显示
        /// </summary>
        public bool Visible
        {
            get;
            set;
        }
        /// <summary>
        /// 获取表名
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 获取别名
        /// </summary>
        public string Alias
        {
            get;
            set;
        }

        /// <summary>
        /// 从节点结构读取设置
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool InitByNode(XmlNode node)
        {
            if (!node.Name.Equals("ClassifyItem"))
            {
                return false;
            }
            Name = node.Attributes["name"].Value.ToString();
            Alias = node.Attributes["alias"].Value.ToString();
            Visible = Convert.ToBoolean(node.Attributes["visible"].Value);
            return true;
        }
    }
}
