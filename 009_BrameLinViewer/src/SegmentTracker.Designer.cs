using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public struct SegmentTracker {
	private List<int> offsets;
	internal int start;
	internal int current;
	internal int last;
	public SegmentState state;
	public SegmentTracker(int startIndex) {
		offsets=null;
		state=SegmentState.Multiple;
		start=startIndex;
		current=0;
		last=0;
	}
	public List<int> GetOffsets() {
		if (offsets==null) {
			offsets=new List<int>();
		}
		return offsets;
	}
	public int GetSegmentCount() {
		switch (state) {
			case SegmentState.Multiple:
			if (offsets==null) {
				return 1;
			}
			return offsets.Count+1;
			case SegmentState.Empty:return 0;
			case SegmentState.Single:return 1;
			default:return 0;
		}
	}
	internal int GetOffset(int segment) {
		if (segment!=0) {
			return GetOffsets()[segment-1];
		}
		return 0;
	}
	internal int GetLastIndex(int segment,CellItemList items) {
		if (GetSegmentCount()>0) {
		if (segment!=GetSegmentCount()-1) {
			return GetOffsets()[segment]-1;
		}return items.Count-1;
		}
		return 0;
	}
	public int FindInsertIndex(int position) {
		if (offsets==null||offsets.Count==0) {
			return 0;
		}
		for (int index=0;index<offsets.Count;index++) {
			if (offsets[index]>position) {
				return index;
			}
		}
		return offsets.Count;
	}
}
