/*
 * Collection of resources bound to Resources.mxf under the root name
 * "brisavel.pardus.sdk.resources". It caches the entry found by the key "exotic matter". The
 * indexer and Default cast base lookups to cResource, and Add creates cResource entries.
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cResources : cPardusItems
    {
        public cResources(cManager Manager)
            : base(Manager)
        {
            
        }

        /// <summary>
        /// Dropping the cached reference makes Ematter look it up again after the base collection
        /// is flushed.
        /// </summary>
        public override void Flush()
        {
            base.Flush();
            mEmatter = null;
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Resources.mxf", "brisavel.pardus.sdk.resources");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Resources.mxf", "brisavel.pardus.sdk.resources");
        }

        public cResource this[ushort Id]
        {
            get
            {
                cResource Result = (cResource)Get(Id);
                return Result;
            }
        }

        public cResource Default
        {
            get
            {
                cResource Result = (cResource)Get(0);
                return Result;
            }
        }

        public cResource Ematter
        {
            get
            {
                // Looked up on first use and cached; if GetByKey returns null nothing is cached,
                // so the lookup repeats on the next call.
                if (mEmatter == null) mEmatter = (cResource)GetByKey("exotic matter");
                return mEmatter;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            cPardusItem Result = new cResource(Manager, Id);
            return Result;
        }

        cResource mEmatter;
    }
}
