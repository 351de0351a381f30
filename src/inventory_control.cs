using System;
using System.Collections.Generic;
using System.Linq;

// defined to meet CES control binding requirement
namespace LORRALIO
{
    // represent a full set of generalized soil testing property, 
    // but soil type, soil group symbol, void ratio can be reduced from the set.
    // therefore, there are ten well defined testing properties 
    public class invGroup
    {
        public TestingProperty Tp { get; set; }
        public SortedDictionary<string, int> Name { get; set; }

        public invAttrFilter invAF { get; set; }

        /// <summary>
        /// Builds one filter per key of sd, all off, in the dictionary's sorted order. Key "050"
        /// gives control "ctr_050", and the spaces and brackets in ECP keys pass into control
        /// names.
        /// </summary>
        public invGroup(TestingProperty tp, SortedDictionary<string, int> sd)
        {
            Tp = tp;
            Name = sd;

            invAF = new invAttrFilter(Tp);
            // do one pass to populate all controls for each Element
            // I only initialize boolean filter value and control name as well as label
            foreach (var item in Name)
            {
                string ctrName = string.Concat("ctr_", item.Key);
                string ctrLabel = item.Key;
                bool ctrFilter = false;
                invAF.add(new invCtrFilter(ctrName, ctrFilter, ctrLabel));
            }
        }
    }

    public class invAttrFilter
    {
        public TestingProperty filter {get;set;}

        public List<invCtrFilter> collCtrFilter { get; set; }

        public int count { get { return collCtrFilter.Count; } }

        /// <summary>
        /// Bit i is set when the i-th added filter is on, so filters 0 and 2 on give 1 + 4 = 5. The
        /// bit order is the sorted key order from invGroup.
        /// </summary>
        public uint mask
        {
            get
            {
                if (collCtrFilter.Count == 0)
                    return 0;

                uint aMask = 0;
                int i = 0;
                foreach (var element in collCtrFilter)
                {
                    if (element.filterValue)
                        aMask += (uint)Math.Pow(2, i);

                    i++;
                }
                return aMask;
            }
        }

        public invAttrFilter(TestingProperty tp)
        {
            filter = tp;
            collCtrFilter = new List<invCtrFilter>();
        }
        public void add(invCtrFilter invCF)
        {
            collCtrFilter.Add(invCF);
        }
    }


    public class invCtrFilter
    {
        public string controlName
        {
            get;set;
        }

        public bool filterValue { get;set;}

        public string controlLabel { get;set;}

        public invCtrFilter(string ctrName, bool filter, string ctrLabel)
        {
            controlName = ctrName;
            filterValue = filter;
            controlLabel = ctrLabel;
        }
    }
}
