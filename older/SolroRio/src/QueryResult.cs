/*
 * Plain data holders for a patient query. QueryResult pairs a query id with a list of PatInfor
 * records, MPI holds an identifier with its check digit, scheme, type code and two
 * AssigningAuthority parts, and AssigningAuthority holds three strings. The constructors create
 * the list and both authority objects, so these start empty rather than null.
 */
using System.Collections.Generic;

namespace SolroRio
{
   public class QueryResult
    {
       public List<PatInfor> patientInfor;
       /// <summary>
       /// Left null by the constructor, unlike patientInfor.
       /// </summary>
       public string queryId;

       public QueryResult()
        {
            patientInfor = new List<PatInfor>();
        }
    }

   
   public class MPI
   {
       public string Id;
       public string CheckDigit;
       public string CheckDigitSchemeEmployed;
       public AssigningAuthority AssigningAuthority;
       public string IdentifierTypeCode;
       public AssigningAuthority AssigningFacility;   
       public   MPI()
       {
           this.AssigningAuthority = new AssigningAuthority();
           this.AssigningFacility = new AssigningAuthority();
       }
   }

    public class AssigningAuthority
    {
        #region 命名空间ID
        private string _namespaceId;
        public string NameSpaceId
        {
            get { return _namespaceId; }
            set { _namespaceId = value; }
        }
        #endregion 命名空间ID
        #region 唯一识别符
        private string _universalId;
        public string UniversalId
        {
            get { return _universalId; }
            set { _universalId = value; }
        }
        #endregion 唯一识别符
        #region 标识符类型代码
        private string _universalIdType;
        public string UniversalIdType
        {
            get { return _universalIdType; }
            set { _universalIdType = value; }
        }
        #endregion 标识符类型代码

    }

}
