// Placeholder for CNewBasicElement, declared by another part of the work; removed at merge.
internal struct CNewBasicElement { }
