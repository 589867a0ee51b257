/*
 * Field names of each record kind of the data file, in the order the import loaders build their
 * value lists.
 */
using System;
using System.Collections;

namespace RalteNex
{
    public class DataFileMetadata
    {
        public ArrayList arlFireInformationFlds;
        public ArrayList arlFireObservationFlds;

        public Int32 InitializeDataFileMetadata()
        {
            throw new NotImplementedException("DataFileMetadata: issue 3");
        }
    }
}
