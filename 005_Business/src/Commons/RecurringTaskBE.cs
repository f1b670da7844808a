/*
 * Runs scheduled recurring tasks. RunTasks loads the tasks that GetTasks(false) returns and passes
 * each one, in turn, to RecurringTaskPersistAsync. Each task's schedule points at a fixed asset,
 * an amortization or an entry voucher, checked in that order. The first two compute a depreciation
 * entry and save it through the owning item, and the third clones the voucher. The DAOs and
 * business objects are built once in the constructor, while the `depreciation` field is replaced
 * on every call, so calls on one instance share it.
 */
using Business.FixedAsset;
using Data.DAO;
using Data.DAO.Commons;
using Data.DAO.FixedAsset;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.FixedAsset;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Business.Commons
{
    public class RecurringTaskBE
    {
        AmortizationBE beAmortization;
        Accounts.VoucherBE beVoucher;
        RecurringTaskDAO dao;
        AmortizationDAO daoAmortization;
        Data.DAO.FixedAsset.FixedAssetDAO daoFixedAsset;
        DepreciationVO depreciation;
        IList<RecurringTaskVO> recurringTasks;
        FixedAssetBE beFixedAsset = new FixedAssetBE();

        public RecurringTaskBE()
        {
            dao = new RecurringTaskDAO();
            daoAmortization = new AmortizationDAO();
            daoFixedAsset = new Data.DAO.FixedAsset.FixedAssetDAO();
            beAmortization = new AmortizationBE();
            beFixedAsset = new FixedAssetBE();
            beVoucher = new Accounts.VoucherBE();
        }

        /// <summary>
        /// The method returns "Next" when the item is skipped and leaves the full task save undone.
        /// Otherwise it marks the task done and returns the DAO's save result.
        /// </summary>
        public async Task<string> RecurringTaskPersistAsync(RecurringTaskVO task)
        {
            depreciation = new DepreciationVO();
            if (task.ScheduleRecurring.FixedAsset != null)
            {
                depreciation.FixedAsset = daoFixedAsset.GetById(task.ScheduleRecurring.FixedAsset.Id);//تحميل الأصل الثابت من قاعدة البيانات بمعرفه
                // On this skip the task is not passed to UpdateTake_IsDone, unlike the later
                // skips, so the task stays not done.
                if (depreciation.FixedAsset == null || depreciation.FixedAsset.NetAmount <= 0)//إذا كان غير موجود أو قيمته المتبقية صفر
                {
                    return "Next";//الانتقال للسطر التالي
                }
                // The exception is not caught in RunTasks, so a sold asset stops the loop, and the
                // tasks after it are not run.
                if (depreciation.FixedAsset.IsSold)
                {
                    throw new BEException(depreciation.FixedAsset.Name, BEException.MessageNumber.ExistsInRecurring);
                }
                depreciation.DepreciationDate = task.TaskDate;
                // The returned VO carries DepreciationDaysNumber, and the next check uses it to
                // decide whether any days are left to depreciate up to the task date.
                depreciation = beFixedAsset.checkLastDepreciationDate(depreciation);
                if (depreciation.DepreciationDaysNumber <= 0)//إذا كانت قيمة لاهتلاك تساوي صفر
                {
                    // A skip writes only the IsDone column through UpdateTake_IsDone and never
                    // reaches PersistAsync.
                    UpdateTake_IsDone(task);
                    return "Next";//الانتقال للسطر التالي
                }

                depreciation = beFixedAsset.DepreciaionCalculation(depreciation);//إحتساب الإهتلاك
                depreciation = beFixedAsset.createDepreciationVoucher(depreciation, true);
                depreciation.GenerationType = VoucherVO.GenerationTypes.AutomaticByRecurring;
                // The entry is added to the asset's own Depreciations, so it is saved when the
                // asset is persisted on the next line.
                depreciation.FixedAsset.Depreciations.Add(depreciation);

                beFixedAsset.Persist(depreciation.FixedAsset);//حفظ الأصل الثابت
            }
            else if (task.ScheduleRecurring.Amortization != null)
            {
                depreciation.Amortization = daoAmortization.GetById(task.ScheduleRecurring.Amortization.Id);//تحميل الأصل الثابت من قاعدة البيانات بمعرفه
                if (depreciation.Amortization.NetAmount <= 0)//إذا كانت قيمته المتبقية صفر
                {
                    UpdateTake_IsDone(task);
                    return "Next";//الانتقال للسطر التالي
                }
                if (depreciation.Amortization.IsStopped)
                {
                    throw new BEException(depreciation.Amortization.Name, BEException.MessageNumber.ExistsInRecurring);
                }
                // A fresh AmortizationBE replaces the instance from the constructor on each
                // amortization task.
                beAmortization = new AmortizationBE();
                depreciation.DepreciationDate = task.TaskDate;
                depreciation = beAmortization.DepreciaionCalculation(depreciation);//إحتساب الإهتلاك

                if (depreciation.DepreciationAmount <= 0)//إذا كانت قيمة الإهتلاك تساوي صفر
                {
                    UpdateTake_IsDone(task);
                    return "Next";//الانتقال للسطر التالي
                }
                depreciation.GenerationType = VoucherVO.GenerationTypes.AutomaticByRecurring;
                depreciation.Amortization.Depreciations.Add(depreciation);
                if (depreciation.DepreciationDaysNumber <= 0)//إذا كانت قيمة لاهتلاك تساوي صفر
                {
                    UpdateTake_IsDone(task);
                    return "Next";//الانتقال للسطر التالي
                }
                beAmortization.Persist(depreciation.Amortization);//حفظ الأصل الثابت
            }
            else if (task.ScheduleRecurring.EntryVoucher != null)//إذا كان السند
            {
                // The voucher is cloned from its Id and its VoucherProperty Id, and the task is
                // then marked done below.
                await beVoucher.VoucherClone(task.ScheduleRecurring.EntryVoucher.Id, task.ScheduleRecurring.EntryVoucher.VoucherProperty.Id);
            }

            // IsDone is set on the object before the save, so both the stored row and the filter
            // in RunTasks see the task as done.
            task.IsDone = true;
            return await dao.PersistAsync(task);
        }

        /// <summary>
        /// Updates the single IsDone column of the task through the DAO instead of saving the whole
        /// task.
        /// </summary>
        private void UpdateTake_IsDone(RecurringTaskVO task)
        {
            dao.Update(task, "IsDone", true);
        }

        public async Task<IList<RecurringTaskVO>> RunTasks()
        {
            //IsDone: إذا الحركة الجدولية تمت معالجتها
            recurringTasks = await dao.GetTasks(false);
            foreach (RecurringTaskVO task in recurringTasks)
            {
                await RecurringTaskPersistAsync(task);
            }

            // Only tasks whose IsDone property is true after processing are returned. The full
            // path sets that property at the end of RecurringTaskPersistAsync.
            return recurringTasks.Where(o => o.IsDone).ToList();
        }

    }
}
