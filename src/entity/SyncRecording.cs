using System;

namespace velvolio.entity
{
   //同步记录表
    class SyncRecording
    {
       /// <summary>
       /// 主建
       /// </summary>
       public int id { get; set; }
       /// <summary>
       ///  r同步的Json
       /// </summary>
       public string syncjson { get; set; }
       /// <summary>
       /// 操作具体ID
       /// </summary>
       public int operation { get; set; }
       /// <summary>
       /// 表名
       /// </summary>
       public string tableName { get; set; }
       /// <summary>
       /// 创建日期
       /// </summary>
       public DateTime? createDate { get; set; }
       /// <summary>
       /// 隶属公司
       /// </summary>
       public string companyID { get; set; }

    }
}
