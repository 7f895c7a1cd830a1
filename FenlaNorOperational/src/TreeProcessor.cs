/*
 * Flattens a parent/child table into two depth-first ordered lists: one of node ids and one of
 * display names. Each name is prefixed with box-drawing characters that show the node's depth and
 * whether a later sibling follows. The caller must assign ObjectSet, NodeIDList and NodeNameList
 * before calling BuildTreeLineTable, because the constructor creates none of them. Only the first
 * table of the set is read. Results are appended to both lists, which stay index-aligned, and are
 * not cleared between calls.
 */
using System.Data;
using System.Collections;

namespace FenlaNor.Operational
{
    public class TreeProcessor
    {
        private DataSet _objectset;
        private ArrayList _nodeidlist;
        private ArrayList _nodenamelist;

        public DataSet ObjectSet
        {
            get { return _objectset; }
            set { _objectset = value; }
        }

        public ArrayList NodeIDList
        {
            get { return _nodeidlist; }
            set { _nodeidlist = value; }
        }

        public ArrayList NodeNameList
        {
            get { return _nodenamelist; }
            set { _nodenamelist = value; }
        }

        public TreeProcessor()
        {

        }

        /// <summary>
        /// parentid, nodeid and nodename are column names, while currentdepartmentid is a value.
        /// The empty GUID constant selects every row whose parent column equals it as a root; any
        /// other value selects the row with that id as the root. Roots are added with no prefix.
        /// </summary>
        public void BuildTreeLineTable(string parentid,string nodeid,string nodename,string currentdepartmentid)
        {
            if (ObjectSet.Tables[0].Rows.Count != 0)
            {
                if (currentdepartmentid == FenlaNor.Common.Constants.EMPTYGUID)
                {
                    foreach (DataRow dr in ObjectSet.Tables[0].Rows)
                    {
                        if (dr[parentid].ToString() == currentdepartmentid)
                        {
                            NodeIDList.Add(dr[nodeid].ToString());
                            NodeNameList.Add(dr[nodename].ToString());

                            // Direct children of a root start at depth 1, which gives them the
                            // plain "├" prefix.
                            PopulateNode(parentid, nodeid, nodename, dr[nodeid].ToString(), 1);
                        }
                    }
                }
                else
                {
                    foreach (DataRow dr in ObjectSet.Tables[0].Rows)
                    {
                        if (dr[nodeid].ToString() == currentdepartmentid)
                        {
                            NodeIDList.Add(dr[nodeid].ToString());
                            NodeNameList.Add(dr[nodename].ToString());

                            PopulateNode(parentid, nodeid, nodename, dr[nodeid].ToString(), 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recurses depth-first, adding each child of parentidinstance in table order, followed by
        /// its whole subtree, before moving to the next child. There is no visited set, so the
        /// parent links must form a tree; a cycle would recurse until the stack overflows.
        /// </summary>
        private void PopulateNode(string parentid, string nodeid, string nodename, string parentidinstance, int layerdepth)
        {
            string cellvalue;
            foreach (DataRow dr in ObjectSet.Tables[0].Rows)
            {
                if (dr[parentid].ToString() == parentidinstance)
                {

                    NodeIDList.Add(dr[nodeid].ToString());

                    cellvalue = "";

                    // An empty result means no later row shares this node's parent. At depth 2 or
                    // more, such a node gets the closing corner.
                    if (FindNextBrother(parentid, nodeid, dr[nodeid].ToString()) == "")
                    {
                        // Depth 1 gets "├" in both branches, so the last/non-last distinction only
                        // shows from depth 2 on.
                        if (layerdepth == 1)
                        {
                            cellvalue = "├";
                        }
                        else
                        {
                            cellvalue = "│";
                            // Depth d yields d - 1 bars before the corner. A last child at depth 3
                            // gets "││└"; a non-last one gets "││├".
                            for (int i = 2; i < layerdepth; i++)
                            {
                                cellvalue += "│";
                            }
                            cellvalue += "└";
                        }
                    }
                    else
                    {
                        if (layerdepth == 1)
                        {
                            cellvalue = "├";
                        }
                        else
                        {
                            cellvalue = "│";
                            for (int i = 2; i < layerdepth; i++)
                            {
                                cellvalue += "│";
                            }
                            cellvalue += "├";
                        }
                    }
                    NodeNameList.Add(cellvalue + dr[nodename].ToString());

                    PopulateNode(parentid, nodeid, nodename, dr[nodeid].ToString(), layerdepth + 1);
                }
            }
        }

        /// <summary>
        /// Scans rows in table order and records the parent of the row whose id is nodeinstance. It
        /// then returns the id of the first later row with the same parent. Earlier rows are never
        /// considered, so "next" follows table order. A node whose parent value is empty never
        /// finds a sibling and gets "".
        /// </summary>
        private string FindNextBrother(string parentid, string nodeid, string nodeinstance)
        {
            string parentidinstance = "";
            foreach (DataRow dr in ObjectSet.Tables[0].Rows)
            {
                if (dr[nodeid].ToString() == nodeinstance)
                {
                    parentidinstance = dr[parentid].ToString();
                }
                else
                {
                    if (parentidinstance != "")
                    {
                        if (dr[parentid].ToString() == parentidinstance)
                        {
                            return dr[nodeid].ToString();
                        }
                    }
                }
            }
            return "";
        }
    }
}
