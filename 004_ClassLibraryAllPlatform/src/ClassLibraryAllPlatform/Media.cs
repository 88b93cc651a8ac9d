/*
 * Declares three data-only value types whose fields mirror MP4 sample-table entries:
 * time-to-sample runs, fragment sample runs and sample-to-chunk entries, without any behavior.
 */
using System;

namespace ClassLibraryAllPlatform
{
    public struct TimeToSample
    {
        public UInt32 sample_count;
        public UInt32 sample_delta;
    }

    public struct SampleRun
    {
        public UInt32 sample_duration;
        public UInt32 sample_size;
        public UInt32 sample_flags;
        public UInt32 sample_composition_time_offset;
    }

    public struct SampleToChunk
    {
        public UInt32 first_chunk;
        public UInt32 samples_per_chunk;
        public UInt32 sample_description_index;
    }
}
