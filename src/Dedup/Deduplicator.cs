/*
 * Merges items with equal aud values across all added bundles. The tv flag is cleared by the
 * constructor and by AddBundle, and set after a full pass, so Deduplicate does nothing again until
 * a new bundle arrives.
 */
using System;
using System.Collections.Generic;

namespace Dedup
{
    public class Deduplicator : ItemCollection<ItemBundle>
    {
        public Deduplicator()
        {
            tv = false;
        }

        public override void AddBundle( ItemBundle addData )
        {
            tv = false;
            base.tb( addData );
        }

        public void Deduplicate()
        {
            if (tv) return;

            List<MergeItem> items = new List<MergeItem>();

            foreach( ItemBundle bundle in aqx )
                items.AddRange( bundle.apu );

            // Each pair is compared once with i < j, so for items A, B and C with equal aud, fu
            // receives (A,B), (A,C) and (B,C).
            for( int i = 0; i < items.Count; i++ )
            {
                MergeItem ai = items[i];
                for( int j = (i + 1); j < items.Count; j++ )
                {
                    MergeItem aj = items[j];

                    if (ai.aud.Equals(aj.aud))
                        MergeItem.fu( ai, aj );
                }
            }
            tv = true;
        }
    }
}
