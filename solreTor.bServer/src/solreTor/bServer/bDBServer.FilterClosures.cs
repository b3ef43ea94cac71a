/*
 * Small predicate classes used by bDBServer, each keeping the value it tests against in a field
 * that must be set before a predicate is called, since the parameterless constructors do nothing.
 * The record-number and child-relation methods read element 0 of their argument through IIndexer
 * and compare it with the stored value using VO inexact equality, returning the result as a
 * __Usual logic value. FieldSearchFilter instead tests whether its stored cField text occurs
 * inside the string passed in.
 */
#pragma warning disable 1591
#pragma warning disable 1573

using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using XSharp;
using XSharp.Internal;
using VO;

namespace solreTor.bServer
{
public partial class bDBServer : DbServer
{
    private sealed partial class RecordNumberFilterA
    {
        internal __Usual MatchRecordNumber(__Usual auRecord)
        {
            // The int record number is converted to a __Usual before the comparison, so an
            // argument whose first element is 12 matches when iRecNo is 12.
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], (__Usual)iRecNo);
        }
        
        internal __Usual MatchRecordNumberAlt(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], (__Usual)iRecNo);
        }
        
    }
    
    private sealed class RecordNumberFilterB
    {
        public int iRecNo;
        public RecordNumberFilterB()
        {
        }
        
        internal __Usual MatchRecordNumber(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], (__Usual)iRecNo);
        }
        
    }
    
    private sealed class RecordNumberFilterC
    {
        public int iRecNo;
        public RecordNumberFilterC()
        {
        }
        
        internal __Usual MatchRecordNumber(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], (__Usual)iRecNo);
        }
        
    }
    
    private sealed class RecordFilterState
    {
        public int iRecNo;
        public RecordFilterState()
        {
        }
        
        internal __Usual MatchRecordNumber(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], (__Usual)iRecNo);
        }
        
    }
    
    private sealed class FieldSearchFilter
    {
        public string cField;
        public global::Mapper<__Usual, __Usual> Evaluator;
        public FieldSearchFilter()
        {
        }
        
        internal __Usual MatchesSearch(__Usual cExpression)
        {
            // At returns the 1-based position of cField within the expression string, or 0 when it
            // is not found. With cField "NAME" and expression "CUSTNAME" the position is 5 and the
            // result is true.
            return XSharp.Core.Functions.At(cField, (string)cExpression) != 0;
        }
        
    }
    
    private sealed class RecordFilterSet
    {
        /// <summary>
        /// Held as a __Usual rather than an int, so element 0 is compared with the value exactly as
        /// it was stored, without a conversion.
        /// </summary>
        public __Usual iRecNo;
        public global::Mapper<__Usual, __Usual> Evaluator;
        public RecordFilterSet()
        {
        }
        
        internal __Usual MatchRecordNumber(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], this.iRecNo);
        }
        
        internal __Usual MatchInfoRecordNumber(__Usual auInfo)
        {
            return __Usual.__InexactEquals(((IIndexer)auInfo)[0], this.iRecNo);
        }
        
        internal __Usual MatchRecordNumberOne(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], this.iRecNo);
        }
        
        internal __Usual MatchRecordNumberTwo(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], this.iRecNo);
        }
        
        internal __Usual MatchRecordNumberThree(__Usual auRecord)
        {
            return __Usual.__InexactEquals(((IIndexer)auRecord)[0], this.iRecNo);
        }
        
    }
    
    private sealed class ChildRelationFilter
    {
        public __Usual oChild;
        public ChildRelationFilter()
        {
        }
        
        internal __Usual MatchesChildRelation(__Usual auRelation)
        {
            // Compares element 0 of the relation entry with the stored child object, not with a
            // record number.
            return __Usual.__InexactEquals(((IIndexer)auRelation)[0], this.oChild);
        }
        
    }
    
}


}
