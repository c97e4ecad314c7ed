/*
 * Keeps a single process-wide copy of the company fields that the Company class carries, as static
 * properties with no instance, so every reader sees whatever value was last assigned. Nothing in
 * this class fills or clears them, so they stay null or zero until some caller copies values in.
 */
using System;
using System.Collections.Generic;

namespace velvolio.entity
{
    public static class CompanyStatic
    {
        public static string id { get; set; }
        public static string companyCode { get; set; }
        public static DateTime? addTime { get; set; }
        public static string company_name { get; set; }
        public static string companyTitle { get; set; }
        public static string contact { get; set; }
        public static string contact_phone { get; set; }
        public static string address { get; set; }
        public static string password { get; set; }
        public static string doctors { get; set; }
        public static string pharmacist { get; set; }
        public static string reviewPerson { get; set; }
        /// <summary>
        /// Unlike Company's int? numbers, this and the other int properties here cannot hold null
        /// and read as 0 until they are assigned.
        /// </summary>
        public static int numbers { get; set; }
        public static string paymentMethods { get; set; }
        public static string divisions { get; set; }
        public static DateTime? lastlogintime { get; set; }
        public static DateTime? experienceExpireDate { get; set; }
        public static int isPay { get; set; }
        public static CompanyServices companyServices { get; set; }

        public static int lastExperienceDay { get; set; }
        public static int lastActivityDay { get; set; }
        public static int todayPrice { get; set; } //当日续费的价格
        public static int tomorrowPrice { get; set; } //下一的续费的价格
        public static List<Services> servicesList { get; set; }
        public static string token { get; set; }
    }
}
