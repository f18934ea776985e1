/*
 * Concrete loader in the OpenGL namespace. It adds no behaviour and passes every constructor
 * argument unchanged to the base render-target loader.
 */
using System.Collections.Generic;
using DBCommon;
using Database.Elements;

namespace Database.Liaisons.OpenGL
{
    public class GLIntermediateRenderTargetLoader : IntermediateRenderTargetLoader
    {
        public GLIntermediateRenderTargetLoader(List<DBCommon.ID> RTdataBlockIds, List<Database.Elements.Resource> RTResources,
            VERSION version, IntermediateRenderTargetLoaderCallback loadCompleteCallback)
            : base(RTdataBlockIds, RTResources, version, loadCompleteCallback)
        {
        }
    }
}
