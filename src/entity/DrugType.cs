/*
 * A drug category record whose four properties are marked for both data-contract and binary
 * serialization; createDate may be null.
 */
using System;
using System.Runtime.Serialization;

namespace velvolio.entity
{
    [DataContract]
    [Serializable]
    class DrugType
    {
        //id
        [DataMember]
        public int id { set; get; }

        //分类
        [DataMember]
        public string drugType { set; get; }

        //创建日期
        [DataMember]
        public Nullable<DateTime> createDate { set; get; }

        //状态
        [DataMember]
        public int state { set; get; }
    }

}
