/*
 * DatumBegin is a plain DateTime and DatumEinde a nullable one; IZorgRepository pages these.
 */
using System;

namespace DorneNo.Model
{
    public class FullZorg
    {
        public DateTime DatumBegin { get; set; }
        public DateTime? DatumEinde { get; set; }
    }
}
