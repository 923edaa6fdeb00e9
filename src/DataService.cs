/*
 * Serves employee records to callers as a WCF service with three operations. Each operation builds
 * a fresh list of six EmployeeInfo objects with IDs 1 to 6 on every call. The fixed list carries
 * salary and city, the dynamic list draws each salary at random, and the multi-series list carries
 * salary plus a two-element Cost array but no city. No state is shared between calls, so the
 * operations can be invoked in any order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace DataVisualization.Web
{
    /// <summary>
    /// Data shape returned by every DataService operation. Cost stays null in the fixed and dynamic
    /// lists, and City stays null in the multi-series list, so consumers must tolerate either being
    /// null.
    /// </summary>
    public class EmployeeInfo
    {
        /// <summary>
        /// 员工编号
        /// </summary>
        public int EmployeeID { get; set; }

        /// <summary>
        /// 员工姓名
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 员工工资
        /// </summary>
        public int Salary { get; set; }

        /// <summary>
        /// 多系列 X 周展示表数据
        /// </summary>
        public int[] Cost { get; set; }

        /// <summary>
        /// 员工所在城市
        /// </summary>
        public string City { get; set; }
    }

    /// <summary>
    /// The empty Namespace leaves the contract namespace blank. Compatibility is allowed rather
    /// than required, so the service runs whether or not ASP.NET compatibility is switched on in
    /// hosting configuration.
    /// </summary>
    [ServiceContract(Namespace = "")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class DataService
    {
        /// <summary>
        /// 静态格式化数据源
        /// </summary>
        [OperationContract]
        public List<EmployeeInfo> GetEmployeeList()
        {
            // 返回员工列表
            List<EmployeeInfo> list = new List<EmployeeInfo>();
            // Cost is never set in this method, so every record in this list has a null Cost
            // array.
            list.Add(new EmployeeInfo
            {
                EmployeeID = 1,
                EmployeeName = "张三",
                Salary = 1000,
                City = "合肥"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 2,
                EmployeeName = "李四",
                Salary = 1500,
                City = "天津"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 3,
                EmployeeName = "王五",
                Salary = 2000,
                City = "上海"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 4,
                EmployeeName = "赵六",
                Salary = -800, // 故意制造个负值
                City = "北京"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 5,
                EmployeeName = "尤七",
                Salary = 2100,
                City = "武汉"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 6,
                EmployeeName = "马八",
                Salary = 2300,
                City = "海口"
            });
            // A new list is built on each call, so a caller that modifies it does not affect later
            // calls.
            return list;
        }

        /// <summary>
        ///  动态格式化数据源
        /// </summary>
        [OperationContract]
        public List<EmployeeInfo> GetEmployeeDynamicList()
        {
            // 实例化一个随机数
            Random random = new Random();

            // 返回员工列表
            List<EmployeeInfo> list = new List<EmployeeInfo>();
            // Next(500, 3000) excludes its upper bound, so each salary falls between 500 and 2999
            // and is never negative, unlike record 4 in the fixed list.
            list.Add(new EmployeeInfo
            {
                EmployeeID = 1,
                EmployeeName = "张三",
                Salary = random.Next(500, 3000),
                City = "合肥"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 2,
                EmployeeName = "李四",
                Salary = random.Next(500, 3000),
                City = "天津"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 3,
                EmployeeName = "王五",
                Salary = random.Next(500, 3000),
                City = "上海"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 4,
                EmployeeName = "赵六",
                Salary = random.Next(500, 3000),
                City = "北京"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 5,
                EmployeeName = "尤七",
                Salary = random.Next(500, 3000),
                City = "武汉"
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 6,
                EmployeeName = "马八",
                Salary = random.Next(500, 3000),
                City = "海口"
            });
            // Salaries differ from call to call, which suits clients that refresh their display,
            // while IDs and cities stay the same as in the fixed list.
            return list;
        }

        /// <summary>
        /// 返回多系列数据
        /// </summary>
        [OperationContract]
        public List<EmployeeInfo> GetMultiSeriesEmployeeList()
        {
            // 返回员工列表
            List<EmployeeInfo> list = new List<EmployeeInfo>();
            // Each Cost array holds one value per extra series; for example, record 1 gives 100
            // and 160. City is not set, so it stays null throughout this list.
            list.Add(new EmployeeInfo
            {
                EmployeeID = 1,
                EmployeeName = "张三",
                Salary = 1000,
                Cost = new int[] { 100, 160 },
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 2,
                EmployeeName = "李四",
                Salary = 1500,
                Cost = new int[] { 260, 200 },
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 3,
                EmployeeName = "王五",
                Salary = 2000,
                Cost = new int[] { 360, 330 },
            });
            // Salary is a positive 800 here, whereas the same ID carries -800 in the fixed list.
            list.Add(new EmployeeInfo
            {
                EmployeeID = 4,
                EmployeeName = "赵六",
                Salary = 800,
                Cost = new int[] { 160, 430 },
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 5,
                EmployeeName = "尤七",
                Salary = 2100,
                Cost = new int[] { 560, 530 },
            });
            list.Add(new EmployeeInfo
            {
                EmployeeID = 6,
                EmployeeName = "马八",
                Salary = 2300,
                Cost = new int[] { 660, 600 },
            });
            return list;
        }
    }
}
