using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace velvolio.entity
{
	/// <summary>
	/// Clinic account as exchanged by data contract; most numeric fields are nullable so absent
	/// values stay null.
	/// </summary>
	[Serializable]
	[DataContract]
	public class Company
	{
		/// <summary>
		/// id
		/// </summary>
		[DataMember]
		public string id { get; set; }

        ///<summary>
        /// 公司ID
        ///<summary>
        [DataMember]
        public string companyCode { get; set; }

		/// <summary>
		/// 添加日期
		/// </summary>
		[DataMember]
		public DateTime? addTime { get; set; }

		/// <summary>
		/// Company_Name
		/// </summary>
		[DataMember]
		public string company_name { get; set; }

		/// <summary>
		/// 员工姓名
		/// </summary>
		[DataMember]
		public string companyTitle { get; set; }

		/// <summary>
		/// Contact
		/// </summary>
		[DataMember]
		public string contact { get; set; }

		/// <summary>
		/// Contact_phone
		/// </summary>
		[DataMember]
		public string contact_phone { get; set; }

		/// <summary>
		/// Address
		/// </summary>
		[DataMember]
		public string address { get; set; }

		/// <summary>
		/// Password
		/// </summary>
		[DataMember]
		public string password { get; set; }

       ///<summary>
       /// 旧密码
       ///</summary>
       [DataMember]
        public string oldpassword { get; set; }

        /// <summary>
        /// 医生
        /// </summary>
        [DataMember]
		public string doctors { get; set; }

		/// <summary>
		/// 药剂师
		/// </summary>
		[DataMember]
		public string pharmacist { get; set; }

		/// <summary>
		/// 审核人员
		/// </summary>
		[DataMember]
		public string reviewPerson { get; set; }

		/// <summary>
		/// 编号
		/// </summary>
		[DataMember]
		public int? numbers { get; set; }

		/// <summary>
		/// 付款方式
		/// </summary>
		[DataMember]
		public string paymentMethods { get; set; }

		/// <summary>
		/// 科室
		/// </summary>
		[DataMember]
		public string divisions { get; set; }

		/// <summary>
		/// 上次登录时间
		/// </summary>
		[DataMember]
		public DateTime? lastlogintime { get; set; }
		/// <summary>
		/// 最后体验过期时间
		/// </summary>
		[DataMember]
		public DateTime? experienceExpireDate { get; set; }
		/// <summary>
		/// 是否收费
		/// </summary>
		[DataMember]
		public int? isPay { get; set; }

		/// <summary>
		/// Current subscription details for the clinic.
		/// </summary>
		[DataMember]
		public velvolio.entity.CompanyServices companyServices { get; set; }

		/// <summary>
		/// Nullable, so callers must default it when copying into CompanyStatic's int.
		/// </summary>
		[DataMember]
		public int? lastExperienceDay { get; set; }

		/// <summary>
		/// Nullable day count; null differs from zero.
		/// </summary>
		[DataMember]
		public int? lastActivityDay { get; set; }

		/// <summary>
		/// Renewal price for today; whole ints only.
		/// </summary>
		[DataMember]
		public int? todayPrice { get; set; }

		/// <summary>
		/// Renewal price for the next day; may differ from todayPrice.
		/// </summary>
		[DataMember]
		public int? tomorrowPrice { get; set; }

		/// <summary>
		/// Available services list; may be null when not sent.
		/// </summary>
		[DataMember]
		public List<Services> servicesList { get; set; }

		/// <summary>
		/// Session token carried in the contract.
		/// </summary>
		[DataMember]
		public string token { get; set; }

		/// <summary>
		/// Identifies the machine the account is used on.
		/// </summary>
		[DataMember]
		public string machineCode { get; set; }

		/// <summary>
		/// Region ids; nullable, so an unset region stays null.
		/// </summary>
		[DataMember]
		public int? provinceID { get; set; }

		/// <summary>
		/// City id, read together with provinceID.
		/// </summary>
		[DataMember]
		public int? cityID { get; set; }
    }
}
