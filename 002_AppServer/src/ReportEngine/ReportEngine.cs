/*
 * Runs a report chosen by a menu form id. It loads the report record, gets a method descriptor for
 * the report's form name, finds that class among loaded types in an "FDM" namespace, and calls the
 * named method by reflection. When the class has a nested Search type matching the method's first
 * parameter, a date dialog fills From and To, and fixed values fill Currency and TreeLevel.
 * Otherwise each parameter gets a default value, and the defaults are joined into one string
 * argument. The method's result goes into the shared AppFormBase.currentObj, which reportPrint
 * reads to build the report form and print it.
 */
using Data.CommonMethods;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Commons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AppServer.BaseForm;
using AppServer.AppCode;
using System.Windows.Forms;
using AppServer.Commons;

namespace AppServer.ReportEngine
{
    /// <summary>
    /// Holds no state of its own; each Invoke call runs a whole lookup, invoke and print cycle.
    /// </summary>
    public class ReportEngine
    {
        /// <summary>
        /// Declared async void, so callers can't await it; any exception, including one raised
        /// after the await, is caught below and shown through AppHelper.ShowException instead of
        /// being rethrown.
        /// </summary>
        public async void Invoke(System.Guid formId)
        {
            try
            {
                ReportVO currentReport = null;
                string form_Name = "";

                // With an empty id no report is loaded, so form_Name stays "" and currentReport
                // stays null, and the descriptor lookup still runs with the empty name.
                if (formId != Guid.Empty)
                {
                    currentReport = new ReportDAO().GetReportByMenuFormId(formId);
                    if (currentReport == null)
                        return;
                    form_Name = currentReport.FormID;
                }
                List<object> paramList = null;
                // The descriptor supplies the class name and the method name; GetMethod then finds
                // a public method by that name.
                var fdmObj = new FdmMethodInfoList().GetFdmMethodBymainFormName(form_Name);
                var fdmClassName = fdmObj.FdmClassName;
                var methodName = fdmObj.MethodName;
                var fdmType = GetFdmType(fdmClassName);
                var instance = Activator.CreateInstance(fdmType);
                var method = fdmType.GetMethod(methodName);


                object searchInstance = null;
                // Without binding flags, GetNestedType finds only a public nested type named
                // Search.
                Type searchType = fdmType.GetNestedType("Search");

                if (searchType != null)
                {
                    searchInstance = Activator.CreateInstance(searchType);
                    if (method == null)
                    {
                        Console.WriteLine("Method not found.");
                        return;
                    }

                    // Only the first parameter is compared, and the Search object is then passed
                    // as the sole argument.
                    var methodParameterType = method.GetParameters()[0].ParameterType;

                    if (searchType == methodParameterType)
                    {
                        using (frmReportEngineParams frmPrms = new frmReportEngineParams())
                        {
                            // The dialog is modal; on cancel nothing is invoked and nothing
                            // prints.
                            frmPrms.ShowDialog();
                            if (frmPrms._formCancel == true)
                                return;

                            // The null-conditional SetValue skips a Search type that lacks From or
                            // To.
                            searchType.GetProperty("From")?.SetValue(searchInstance, frmPrms._fromDate);
                            searchType.GetProperty("To")?.SetValue(searchInstance, frmPrms._toDate);
                        }

                        var currencyProperty = searchType.GetProperty("Currency");
                        if (currencyProperty != null)
                        {
                            var currency = new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.UNITED_STATES_TEST);

                            // The property type is judged by its full name text: a Guid property
                            // gets the currency's Id, a CurrencyVO property gets the whole object,
                            // and any other type is left unset.
                            if (currencyProperty.PropertyType.FullName.Contains("Guid"))
                            {
                                Guid currencyId = currency.Id;
                                currencyProperty.SetValue(searchInstance, currencyId);
                            }
                            else if (currencyProperty.PropertyType.FullName.Contains("CurrencyVO"))
                            {
                                currencyProperty.SetValue(searchInstance, currency);
                            }
                        }

                        // TreeLevel is set to 100 only when the Search type declares it.
                        if (searchInstance.GetType().GetProperty("TreeLevel") != null)
                            searchType.GetProperty("TreeLevel")?.SetValue(searchInstance, 100);
                    }
                    else
                    {
                        // The first parameter is some other type, so the Search object is dropped
                        // and default arguments are built instead.
                        searchInstance = null;
                        paramList = GetParametersList(method.GetParameters());
                    }
                }
                else
                {
                    paramList = GetParametersList(method.GetParameters());
                }


                // The first test matches Task and types derived from it, including Task<T>.
                // The generic check names Task<T> explicitly.
                bool methodIsTask = typeof(Task).IsAssignableFrom(method.ReturnType) ||
                                     (method.ReturnType.IsGenericType && method.ReturnType.GetGenericTypeDefinition() == typeof(Task<>));

                Task invokeTask = null;


                if (methodIsTask)
                {
                    if (searchInstance == null)
                    {
                        // A single string argument is passed whatever the method's parameter list;
                        // for parameters (int, string, bool) the defaults join to "0, , False".
                        invokeTask = method.Invoke(instance, new object[] { ConvertParametersToString(paramList) }) as Task;
                    }
                    else
                    {
                        invokeTask = method.Invoke(instance, new object[] { searchInstance }) as Task;
                    }

                    if (invokeTask != null)
                    {
                        await invokeTask;
                    }

                    // When the finished task's runtime type has a Result property, its value
                    // becomes currentObj; reportPrint runs in either case, only after the task
                    // completes.
                    if (invokeTask?.GetType().GetProperty("Result") != null)
                        AppServer.BaseForm.AppFormBase.currentObj = invokeTask.GetType().GetProperty("Result")?.GetValue(invokeTask);
                    reportPrint(currentReport);
                }
                else
                {
                    // Synchronous methods get the same two argument shapes as the task path.
                    if(searchInstance == null)
                        invokeNoneAsyncMethod(form_Name, method, instance, paramList, currentReport);
                    else
                        invokeNoneAsyncMethod_SearchFDM(form_Name,method, instance, searchInstance, currentReport);
                }
                currentReport = null;
                invokeTask = null;
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(ex);
            }
        }

        // FDM sınıfını bulma fonksiyonu
        private Type GetFdmType(string fdmClassName)
        {
            // Scans every type in every loaded assembly and returns the first one whose namespace
            // starts with "FDM" and whose simple name matches, or null; when two classes share the
            // name, assembly order decides.
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(assembly => assembly.GetTypes())  // Tüm assembly'lerdeki türleri alıyoruz
                .FirstOrDefault(t => t.Namespace != null && t.Namespace.StartsWith("FDM") && t.Name == fdmClassName);  // FDM ile başlayan ve ismi eşleşen sınıfı buluyoruz
        }

        /// <summary>
        /// Prints only when currentObj is set, so a null result from the report method prints
        /// nothing.
        /// </summary>
        private void reportPrint(ReportVO currentReport)
        {
            Form form = null;
            if (AppFormBase.currentObj != null)
            {
                // The form type is matched by simple name against the report's FormID and must
                // derive from Form; it is built with its parameterless constructor and handed to
                // frmPrintDialog, which prints the report record.
                var formType = AppDomain.CurrentDomain.GetAssemblies()
                        .SelectMany(x => x.GetTypes())
                        .FirstOrDefault(t => t.Name == currentReport.FormID && typeof(Form).IsAssignableFrom(t));
                form = (Form)Activator.CreateInstance(formType);

                frmPrintDialog pd = new frmPrintDialog(form, "");
                pd.printReport(currentReport);
            }
        }

        /// <summary>
        /// Joins the default values into one string, passes it as the only argument, and stores the
        /// return value in currentObj before printing.
        /// </summary>
        private void invokeNoneAsyncMethod(string formName, MethodInfo method, object instance, List<object> paramList, ReportVO currentReport)
        {
            string result = ConvertParametersToString(paramList);

            AppFormBase.currentObj = method.Invoke(instance, new object[] { result });

            reportPrint(currentReport);
        }

        /// <summary>
        /// Passes the filled Search object as the only argument, then stores the result and prints
        /// as the string variant does.
        /// </summary>
        private void invokeNoneAsyncMethod_SearchFDM(string formName, MethodInfo method, object instance,object searchInstance,  ReportVO currentReport)
        {
            AppFormBase.currentObj = method.Invoke(instance, new object[] { searchInstance});

            reportPrint(currentReport);
        }


        /// <summary>
        /// Builds one default value per parameter, in declaration order.
        /// </summary>
        private static List<object> GetParametersList(ParameterInfo[] parameterInfos)
        {
            List<object> paramList = new List<object>();

            foreach (var param in parameterInfos)
            {
                var parameter = GetDefaultValue(param.ParameterType);
                paramList.Add(parameter);
            }

            return paramList;
        }

        // Tipine göre varsayılan değeri döndürme
        private static object GetDefaultValue(Type type)
        {
            // int, string, bool and Guid get fixed defaults, other classes and Nullable<T> get
            // null, and any other value type such as decimal or DateTime throws
            // NotSupportedException, which Invoke's catch then shows.
            if (type == typeof(int)) return 0;  // Varsayılan int değeri
            if (type == typeof(string)) return string.Empty;  // Varsayılan string değeri
            if (type == typeof(bool)) return false;  // Varsayılan bool değeri
            if (type == typeof(Guid)) return Guid.Empty;  // Varsayılan Guid değeri
            if (type.IsClass || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)))
                return null;  // Nullable tipleri ve diğer sınıflar için null döner
            throw new NotSupportedException($"Type '{type.Name}' is not supported. You may need to provide a default value manually.");
        }

        /// <summary>
        /// Joins each value's ToString output with ", " between items; an empty list gives "".
        /// </summary>
        static string ConvertParametersToString(List<object> parametersList)
        {
            // Convert parameters to strings
            return string.Join(", ", parametersList.Select(param => param.ToString()));
        }
    }
}
