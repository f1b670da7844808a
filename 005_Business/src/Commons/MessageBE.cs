/*
 * Writes a fixed catalogue of numbered message texts, each with an Arabic text in LocalName and an
 * English text in EnglishName, through a data-access object. MessageBE keeps no state. Its one
 * method, UpdateMessages, creates a single MessageDAO and works through the entries in ascending
 * number order: 1 to 102, then 105 to 107. For each entry it fills a new MessageVO, passes the
 * number to isNumerExist, and hands the object to Persist only when that call returns true. A run
 * that completes makes 105 isNumerExist calls and between zero and 105 Persist calls, and returns
 * nothing.
 */
using System;
using System.Linq;

namespace Business.Commons
{
    /// <summary>
    /// Has no fields and no explicit constructor, so an instance carries nothing from one call to
    /// the next and any instance can run UpdateMessages. The DAO the method relies on is created
    /// inside it.
    /// </summary>
    public class MessageBE
    {
        /// <summary>
        /// Brings stored message texts up to date. Every block follows the same pattern: build a
        /// new MessageVO, set its number and both texts, then persist it. An entry is written only
        /// when isNumerExist returns true for its number, that is while the number is not stored
        /// yet, so texts already stored stay as they are. Blocks do not depend on each other, so
        /// their order does not change the result.
        /// </summary>
        public void UpdateMessages()
        {
            // One DAO instance serves every isNumerExist and Persist call in this run. A later
            // call to UpdateMessages creates another, so nothing held by this one outlives the
            // method.
            Data.DAO.Commons.MessageDAO messageDAO = new Data.DAO.Commons.MessageDAO();
            Data.VO.Commons.MessageVO messageVO = new Data.VO.Commons.MessageVO();

            #region ///define cod exist
            // A new object per entry means no field set for an earlier number can carry over. No
            // object already handed to Persist is changed afterwards either, because the variable
            // is reassigned rather than modified.
            messageVO = new Data.VO.Commons.MessageVO();
            // Number is the key of the entry: it is the only value given to isNumerExist, and it
            // goes to Persist with the texts. Every block in this method uses a different number,
            // and a new entry needs one that none of them uses, such as 108.
            messageVO.Number = 1;
            // The @ prefix makes a verbatim string, in which a backslash is kept as typed. The
            // text goes to Persist exactly as written, including spaces and punctuation.
            messageVO.LocalName = @"هذا الكود موجود سلفا, أدخل كود اخر";
            // Both texts are assigned before the guard, so the object Persist receives is
            // complete. Leaving one assignment out would send the object without that text set.
            messageVO.EnglishName = @"this code is exist, please type another one";

            // Persist is reached only for a number that is not stored yet.
            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 2  name exist
            // Number 2 differs from number 1 only in the noun of its texts, yet it is a separate
            // key that is looked up and written on its own.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 2;
            messageVO.LocalName = @"هذا الاسم موجود، يرجى كتابة اسم آخر";
            messageVO.EnglishName = @"this Name is exist, please type another one";

            // The guard depends only on what isNumerExist returns for 2; the outcome for number 1
            // above has no influence on it.
            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 3  Account kind can not be deleted

            // The blank line and the #region lines group code for editors only and have no effect
            // on what runs.
            messageVO = new Data.VO.Commons.MessageVO();
            // Number 3. Renumbering an entry moves its texts to the new key when the guard passes;
            // this method then makes no call at all for the old number.
            messageVO.Number = 3;
            messageVO.LocalName = @"لا يمكن حذف هذا النوع من الحساب";
            messageVO.EnglishName = @"This Account kind can not be deleted";

            // Each block makes exactly one isNumerExist call followed by at most one Persist call,
            // so number 3 costs one or two DAO calls per run.
            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);

            #endregion

            #region /// define 4  Account kind HAS  movements
            // Number 4. Texts are passed through untouched, so the capital letters in the English
            // text are stored as they appear.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 4;
            messageVO.LocalName = @"يوجد حركات حسابية على الحساب, لا يمكن حذفه";
            messageVO.EnglishName = @"This Account Has movements can NOT be deleted";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 5  you can not delete the default
            // Changing only a text leaves the number, and so the lookup, the same. The new wording
            // reaches Persist only in a run where isNumerExist returns true for 5.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 5;
            messageVO.LocalName = @"لا يمكن حذف هذا النوع الافتراضي";
            messageVO.EnglishName = @"you can NOT delete the Default Property";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 6  the default file has dependicies
            // Number 6. Nothing here compares the two texts of an entry; they are stored side by
            // side as given, with no check that one matches the other.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 6;
            messageVO.LocalName = @"لا يمكن حذف هذا الملف للانه له ارتباطات مع ملفات أخرى";
            messageVO.EnglishName = @"have have dependencies. It can NOT be deleted";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 7 Voucher has been Unpost

            // Numbers 7 and 8 hold opposite results. Swapping their Number values would store each
            // pair of texts under the other's key.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 7;
            messageVO.LocalName = @"تم فك ترحيل السند بنجاح";
            messageVO.EnglishName = @"Voucher has been Unpost";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 8 Voucher has been Post
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 8;
            messageVO.LocalName = @"تم ترحيل السند بنجاح";
            messageVO.EnglishName = @"Voucher has been Post";

            // Nothing in this method catches exceptions. If isNumerExist or Persist throws for
            // number 8, the method ends here and numbers 9 onward are not reached in that run.
            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 9  this number is exist
            // Number 9 shares its wording with number 1, with "Number" in place of "code", but it
            // is a key of its own.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 9;
            messageVO.LocalName = @"هذا الرقم موجود سلفا, أدخل رقم اخر";
            messageVO.EnglishName = @"this Number is exist, please type another one";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 10  please select accounts
            // Number 10 names two accounts in one message; there is a single entry for both, not
            // one per account.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 10;
            messageVO.LocalName = @"يرجى تحديد حساب التكلفة او المخزون";
            // This English text is a regular string, not a verbatim one, so \n becomes a line
            // break. The stored text has two lines: "The Cost or Stock account IS NOT selected "
            // with a trailing space, and " Please select them" with a leading one. With an @
            // prefix, the backslash and the n would be stored as two characters instead.
            messageVO.EnglishName = "The Cost or Stock account IS NOT selected \n Please select them";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 11  Main unit convrsion
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 11;
            // The digit 1 in both texts is part of the literal, not inserted from a variable, so
            // it changes only by editing these strings.
            messageVO.LocalName = @"عامل التحويل للوحدة الرئيسية يجب ان يكون 1";
            messageVO.EnglishName = @"The main unit have 1 Conversion Rate only";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 12  every material must have one unit at least and conversion rate must be  1
            // Numbers 11 and 12 both mention a conversion rate of 1 but are independent blocks.
            // Removing either one does not change whether the other is written.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 12;
            messageVO.LocalName = @"لكل مادة يجب ان يكون وحدة على الاقل و عامل التحويل يجب ان يساوي 1";
            messageVO.EnglishName = @"One unit must have Conversion Rate = 1 at least";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 13  Barcode coinversion must be bigger than 1
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 13;
            messageVO.LocalName = @"عامل التحويل للوحدة الثانوية يجب ان يكون اكبر من 1";
            // This method sets no length limit on texts; the long English string here is passed to
            // Persist unchanged.
            messageVO.EnglishName = @"The Conversion Rate of the unit BarCode must be more than 1, Please change the Conversion Rate";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 14  يرجى تحديد الزبون او حساب
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 14;
            // The Arabic text ends with a space and the English text does not. Both are stored as
            // typed, so the trailing space is part of the stored value.
            messageVO.LocalName = @"يرجى تحديد الزبون او حساب ";
            messageVO.EnglishName = @"Please select a Customer or an Account";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 15  يرجى تحديد المستخدم
            // Number 15. The guard looks only at the number, so the texts of an entry play no part
            // in deciding whether Persist is called.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 15;
            messageVO.LocalName = @"يرجى تحديد المستخدم";
            messageVO.EnglishName = @"Please insert a user";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 16  لا يمكن اظافة اكثر من حركة رئيسي
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 16;
            messageVO.LocalName = @"لا يمكن اظافة اكثر من حركة رئيسي";
            // Only messageVO.Number goes to isNumerExist; the whole object is handed over only
            // afterwards, to Persist.
            messageVO.EnglishName = @"Only One Main item can be saved by default";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 17  يرجى تحديد الاصل
            // Numbers 17 and 18 are short single-sentence requests. Like every entry, they are
            // built in full before their guard runs.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 17;
            messageVO.LocalName = @"يرجى تحديد الاصل";
            messageVO.EnglishName = @"Please select the Parent";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 18  يرجى إدخال مادة على الاقل
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 18;
            messageVO.LocalName = @"يرجى إدخال مادة على الاقل";
            messageVO.EnglishName = @"Please insert an item at least";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 19  يرجى إدخال حساب الدائن
            // Numbers 19 and 26 pair a credit account with a debit account. They are separate
            // keys, and this code does not keep their texts in step.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 19;
            messageVO.LocalName = @"يرجى إدخال حساب الدائن";
            messageVO.EnglishName = @"Please insert an Account Credit";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 20  يرجى تحديد زبون
            // Number 20 overlaps number 14 in meaning but names only a customer; both keys are
            // checked and written independently.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 20;
            messageVO.LocalName = @"يرجى تحديد زبون";
            messageVO.EnglishName = @"Please select a Customer";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 21  يرجى تحديد المخزن
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 21;
            // Numbers 21 and 22 both ask for something on each row; each has its own key and its
            // own guard.
            messageVO.LocalName = @"يرجى تحديد مستودع لكل سطر";
            messageVO.EnglishName = @"Please select store for each row";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 22  Price for each row
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 22;
            messageVO.LocalName = @"يرجى تحديد السعر لكل سطر";
            messageVO.EnglishName = @"Please add Price for each Item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 23  Unpost error
            // Number 23 reports a failed unpost, while number 7 reports a successful one. As far
            // as this code goes they are unrelated, each decided by its own isNumerExist call.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 23;
            messageVO.LocalName = @"حدث خطأ أثناء عملية الترحيل, أعد المحاولة بعد اغلاق النافذة و فتحها من جديد";
            // The English text here contains a comma and no line break. Since the string is
            // verbatim, a line break would have to be typed into the literal itself.
            messageVO.EnglishName = @"Error, voucher has not unposted, Please close the form and then try again";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 24  لا يوجد رصيد لهذه المادة
            // Number 24. Each side holds one sentence, and the DAO receives them as two separate
            // properties, not as one combined string.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 24;
            messageVO.LocalName = @"لا يوجد رصيد لهذه الماده";
            messageVO.EnglishName = @"The Quantity of the Item is out of stock";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 25  Unit for each Item

            // Number 25 asks for a unit on each item, while number 21 asks for a store on each
            // row. The numbers, not the wording, tell them apart for isNumerExist.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 25;
            messageVO.LocalName = @"يرجى تحديد وحدة لكل مادة";
            messageVO.EnglishName = @"Please select Unit for each Item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 26  Account Debit

            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 26;
            messageVO.LocalName = @"يرجى إدخال حساب المدين";
            messageVO.EnglishName = @"Please insert an Account Debit";

            // Number 26 is checked even when number 19 was not written; guards do not share
            // results.
            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 27  Report Path

            // Number 27's two texts describe the same failure in different terms; each is stored
            // as written.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 27;
            messageVO.LocalName = @"مسار الملف غير صحيح";
            messageVO.EnglishName = @"The Report Path can NOT be set";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 28  Debits and Credits difference
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 28;
            // The 0 in both texts is literal text; no value is formatted into these strings.
            messageVO.LocalName = @"يجب أن يكون الفرق بين الحركات الدائنة والمدينة  = 0 صفر";
            messageVO.EnglishName = @"Diffrence Between Debits And Credits must be 0 Zero";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 29  Account for every row
            // Numbers 29 and 33 both ask for something on every row, an account and an amount, and
            // each remains a key of its own.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 29;
            messageVO.LocalName = @"الرجاء تحديد حساب لكل صف";
            messageVO.EnglishName = @"Please spesify an Account for every row";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 30  Opposite Account
            // Numbers 30 and 32 each ask for one account of the voucher, the opposite account and
            // the discount account. Their texts are kept apart under separate numbers.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 30;
            messageVO.LocalName = @"يرجى تحديد حساب مقابل للسند";
            messageVO.EnglishName = @"Please spesify the Opposite Account for the voucher";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 31  No rows
            // Number 31. An entry with a short text is handled like any other: built, checked by
            // number, then possibly written.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 31;
            messageVO.LocalName = @"لا يوجد أسطر لهذا السند";
            messageVO.EnglishName = @"There is NO rows for this Voucher";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 32  Discount Account
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 32;
            messageVO.LocalName = @"يرجى تحديد حساب الخصم السند";
            messageVO.EnglishName = @"Please spesify the Dicount Account for the voucher";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 33  Amount for every row
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 33;
            messageVO.LocalName = @"يرجى تحديد المبلغ لكل سطر";
            messageVO.EnglishName = @"Please spesify the amount for every row";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 34  Cheques Total
            // The English text ends with three exclamation marks; punctuation is kept as typed.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 34;
            messageVO.LocalName = @"إجمالي مجموع الشيكات اكبر من إجمالي مجموع السند";
            messageVO.EnglishName = @"Cheques Total is more than Voucher total !!!";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 35  Classification for the item
            // Numbers 35, 36, 46 and 47 each ask for one attribute of an item: classification,
            // group, color and size. This code does not group them, it only numbers them.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 35;
            messageVO.LocalName = @"يرجى تحديد صنف للمادة";
            messageVO.EnglishName = @"Please specify a Classification for the item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 36  Group for the item
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 36;
            messageVO.LocalName = @"يرجى تحديد مجموعة للمادة";
            messageVO.EnglishName = @"Please specify a group for the item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 37  Name
            // Number 37. Although no blank line separates its region from the previous one, the
            // block stands alone; #region lines only affect folding in an editor.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 37;
            messageVO.LocalName = @"يرجى تحديد الاسم";
            messageVO.EnglishName = @"Please specify a Name";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 38  Default property for the form
            // Number 38 mentions the form in both languages. Whatever the wording, the entry is
            // found by its number alone.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 38;
            messageVO.LocalName = @"يرجى تعريف خصائص افتراضيه لهذا النافذه";
            messageVO.EnglishName = @"Please specify a default property for this form";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 39  Depreciation period
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 39;
            // The 1 in "1 Day" and in the Arabic text is literal, so a different minimum would
            // need both strings edited.
            messageVO.LocalName = @"يجب أن تكون فترة الاهلاك أكثر من 1 يوم، يرجى اختيار تاريخ آخر";
            messageVO.EnglishName = @"The period of depreciation must be longet than 1 Day, please selection another date";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 40  Depreciation total exceeded
            // Numbers 39 to 43 form a run about depreciation and assets. They are written one at a
            // time, so a failure partway through leaves the later ones in the run unreached.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 40;
            messageVO.LocalName = @"مجموع قيم الاهلاك تجاوزت قيمك الاصل، يرجى اختيار تاريخ آخر";
            // The English text ends with a space, which is kept as part of the stored value, as in
            // numbers 41 and 42.
            messageVO.EnglishName = @"the Total amount of deprecation has exxceded the value of the assest, please selection another date ";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 41  Asset depreciated completely
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 41;
            messageVO.LocalName = @"لقد تم اهلاك الاصل تماما, لا يمكن عمل اي اهلاك اخر";
            messageVO.EnglishName = @"the assest has depreciated completely, you can NOt make any more depreciation ";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 42  Delete depreciations descending
            // Numbers 42 and 99 both ask for deletion in descending order, one for depreciations
            // and one in general; the code treats them as unrelated keys.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 42;
            messageVO.LocalName = @"حذف الاهلاكات يجب ان يكون تنازلي, يمكنك حذف أخر اهلاك";
            messageVO.EnglishName = @"You must delete the last depreciation, Delete depreciations must be descending ";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 43  Asset sold or stopped
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 43;
            messageVO.LocalName = @"لا يمكن عمل أي حركة حسابية على هذا الاصل للانه تم بيعه او إيقافة";
            messageVO.EnglishName = @"You can NOT do any financial trnsations for this asset, becuase it is being Sold or Stopped";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 44  Tax percentage
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 44;
            messageVO.LocalName = @"نسبة الضريبة يجب ان لا تتجاوز المئة";
            // The 100 and the percent sign are literal characters of the English text; no
            // percentage is calculated here.
            messageVO.EnglishName = @"Percentage Tax can NOT be more than 100 %";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 45  Demo version
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 45;
            messageVO.LocalName = @"عفوا هذه النسخة تجريبية. يرجى تفعيل هذه النسخة";
            messageVO.EnglishName = @"Sorry this version is a demo, Please activate this version";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 46  Color for the item
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 46;
            messageVO.LocalName = @"يرجى تحديد لون للمادة";
            messageVO.EnglishName = @"Please select a color for this item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 47  Size for the item
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 47;
            messageVO.LocalName = @"يرجى تحديد حجم للمادة";
            messageVO.EnglishName = @"Please select a size for this item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 48  لا يمكن مناقلة المواد من نفس المستودع
            // Number 48. The English text is longer than the Arabic one; the texts of one entry
            // need not match in length.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 48;
            messageVO.LocalName = @"لا يمكن مناقلة المواد من و الى نفس المستودع";
            messageVO.EnglishName = @"It is NOT allowed to transfer stoch from to the same Store, please select another store";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 49  يرجى إنهاء العقد الحالي ثم تجديده
            // Numbers 49 and 50 concern leases and property units. Number 81 also names a property
            // unit, each under its own key.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 49;
            messageVO.LocalName = @"يرجى إنهاء العقد الحالي ثم تجديده";
            messageVO.EnglishName = @"First Check Out the current lease then Renew it Please";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 50  يرجى تحديد الوحدة العقارية
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 50;
            messageVO.LocalName = @"يرجى تحديد العقار";
            messageVO.EnglishName = @"Please select the property unit";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 51  يرجى تحديد الموظف
            // Numbers 51 and 52 ask for an employee and a department; they are consecutive but
            // independent blocks.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 51;
            messageVO.LocalName = @"يرجى تحديد الموظف";
            messageVO.EnglishName = @"Please select a Employee";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 52  يرجى تحديد القسم
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 52;
            messageVO.LocalName = @"يرجى تحديد القسم";
            messageVO.EnglishName = @"Please select a Department";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 53  رقم الموظف موجود سلفاً
            // Number 53 follows the wording pattern of numbers 1 and 9 but has its own key.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 53;
            messageVO.LocalName = @"رقم الهوية موجود سلفا. يرجى تحديد رقم أخر";
            messageVO.EnglishName = @"Employee ID is exist, Please try another one";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 54  مبلغ الخصم يجب أن يكون أقل من الاجمالي
            // Numbers 54 and 55 both limit a discount. Number 55's texts are written so that
            // something follows them, as shown below.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 54;
            messageVO.LocalName = @"مبلغ الخصم يجب ان يكون اقل من اجمالي الفانورة";
            messageVO.EnglishName = @"the discount amount can NOT be more than the Net Total";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);

            #endregion

            #region /// define 55  مبلغ الخصم يجب أن يكون أقل من أو يساوي مبلغ خصم المستخدم
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 55;
            messageVO.LocalName = @"لا تملك الصلاحية لخصم أكبر من";
            // Ends with a colon and a space, so a value joined directly after it is set off by one
            // space: adding "10" gives "...discount more than : 10". The Arabic text has no
            // trailing space, so a value joined to it would touch the last word.
            messageVO.EnglishName = @"Sorry You DO NOT have the right to make discount more than : ";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);

            #endregion

            #region /// define 56  لا يمكن إحتساب الراتب لنفس الموظف مرتين في الشهر 
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 56;
            // The Arabic text keeps a trailing space inside the literal; the English one has none.
            messageVO.LocalName = @"لا يمكن إحتساب الراتب لنفس الموظف مرتين في الشهر ";
            messageVO.EnglishName = @"The same salary can not be calculated twice a month for the same Employee";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 57  كمية المادة يجب أن تكون مساوية لكمية الإجمالية من الأرقام التسلسلية
            // Number 57 compares an item quantity with a serial-number total in its wording only;
            // no quantity is checked here.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 57;
            messageVO.LocalName = @"كمية المادة يجب أن تكون مساوية لكمية الإجمالية من الأرقام التسلسلية";
            messageVO.EnglishName = @"The Item Quantity has to be equal to total Quantity of the Serial numbers";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 58   نسبة الاهلاك يجب أن تكون أكبر من صفر
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 58;
            messageVO.LocalName = @"نسبة الاهلاك يجب أن تكون أكبر من صفر";
            // Number 58. Zero appears as a word in the English text, not as a digit, and nothing
            // is formatted into it.
            messageVO.EnglishName = @"The Percentage Depreciation Annual must be more than zero";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 59  كل الحركات الحسابية مقفولة الى تاريخ : 
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 59;
            messageVO.LocalName = @"كل الحركات الحسابية مقفولة الى تاريخ : ";
            // Like number 55's English text, both texts end with a colon followed by a space, so
            // appending a value "X" gives "All Transaction have been Locked till : X".
            messageVO.EnglishName = @"All Transaction have been Locked till : ";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 60  يرجى تحديد الحسابات للتوزيع 
            // Number 60. The two blank lines before its region change nothing; spacing between
            // blocks carries no meaning.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 60;
            messageVO.LocalName = @"يرجى تحديد الحسابات للتوزيع";
            messageVO.EnglishName = @"Please indicate accounts for allocation";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 61  يرجى تحديد الحسابات للمادة من أجل إحتساب قيد الرقم التسلسلي

            // Number 61 links accounts to serial-number items in its wording. Like number 57, it
            // is only text stored by number.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 61;
            messageVO.LocalName = @"يرجى تحديد الحسابات للمادة من أجل إحتساب قيد الرقم التسلسلي";
            messageVO.EnglishName = @"Please indicate accounts since this item is Serial Number Item";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 62  يمكنك إضافة نوع واحد من هذا التنبيه
            // Number 62. The English and Arabic texts are independent values, so correcting one
            // does not touch the other.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 62;
            messageVO.LocalName = @"يمكنك إضافة نوع واحد من هذا التنبيه";
            messageVO.EnglishName = @"You add only onece type of reminder";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 63  يجب تحديد حساب واحد فقط لتسديد الفواتير
            // Numbers 63, 64 and 65 concern paying invoices. They follow one another, but each
            // runs its own check.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 63;
            messageVO.LocalName = @"يجب تحديد حساب واحد فقط لتسديد الفواتير";
            messageVO.EnglishName = @"Only one account must be selected to pay invoices";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 64  لا يمكن أن يكون مبلغ السند أكثر من إجمالي الفواتير
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 64;
            messageVO.LocalName = @"لا يمكن أن يكون مبلغ السند أكثر من إجمالي الفواتير";
            messageVO.EnglishName = @"the voucher amount can NOT be more than the invoices Total";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 65  المبلغ المدفوع هو أكثر من المبلغ المتبقي
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 65;
            messageVO.LocalName = @"المبلغ المدفوع هو أكثر من المبلغ المتبقي";
            messageVO.EnglishName = @"the Amount Paid is more than Amount Left";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 66  عدد خانات الكود يجب ان يساوي عدد خانات الكود من الاعدادات العامة
            // Number 66. Both texts speak of a length taken from general settings, but no length
            // is read or compared here.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 66;
            messageVO.LocalName = @"عدد خانات الكود يجب ان يساوي عدد خانات الكود من الاعدادات العامة";
            messageVO.EnglishName = @"Bar code length MUST match General bar code length";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 67  يجب حذف توزيع المصاريف و الايرادات اولا
            // Number 67. Its English text contains a bracketed word; brackets and other
            // punctuation are kept as typed.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 67;
            messageVO.LocalName = @"يجب حذف توزيع المصاريف و الايرادات اولا";
            messageVO.EnglishName = @"You have to Delete the allocation (Amortization) first";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 68  يحتوي هذا العنصر على تحركات أو فواتير أو أوامر يجب عليك حذف الحركات أولاً
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 68;
            // Like number 10's English text, both strings here are regular strings, so each \n
            // becomes a line break. The English text is stored on two lines, "This Item Has
            // Movements, Invoices or Orders " and " You have to Delete the movements first", with
            // the spaces around the break kept.
            messageVO.LocalName = "يحتوي هذا العنصر على تحركات أو فواتير أو أوامر \n يجب عليك حذف الحركات أولاً";
            messageVO.EnglishName = "This Item Has Movements, Invoices or Orders \n You have to Delete the movements first";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 69  هذا الرقم السري إستخدم من قبل
            // Number 69 names a password in its texts; only the message wording is stored here, no
            // password value.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 69;
            messageVO.LocalName = @"هذا الرقم السري إستخدم من قبل، يرجى كتابة اسم آخر";
            messageVO.EnglishName = @"this Password has been used before, please type another one";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 70  يجب أن يساوي مجموع عرض الحقول عشرة

            // Number 70. The 10 in both texts is literal and is not read from anywhere.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 70;
            messageVO.LocalName = @"مجموع عرض الشاشات يجب ان يساوي عشرة 10";
            messageVO.EnglishName = @"the total of width controls must be equal to 10";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);

            #endregion

            #region /// define 71  يمكن تعيين العميل مع حساب ذمم مدينة أو ذمم دائنة فقط
            // Number 71. The English text capitalises OR and Only; as elsewhere, case is kept as
            // written.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 71;
            messageVO.LocalName = @"يمكن تعيين العميل مع حساب ذمم مدينة أو ذمم دائنة فقط";
            messageVO.EnglishName = @"the Client can be assigned with Receivable OR Payable account Only";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 72  يوجد تداخل في السنة المالية مع بقية السنوات المالية
            // Numbers 72, 73 and 74 are about financial years; each is a separate key decided by
            // its own guard.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 72;
            messageVO.LocalName = @"يوجد تداخل في بداية او نهاية السنة المالية مع بقية السنوات المالية";
            messageVO.EnglishName = @"the Financial Year clashes in one of the Financial Years";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 73  يجب أن تكون بداية السنة أكبر من نهاية السنة
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 73;
            // The Arabic text ends with a space that the English one lacks, and the space is kept
            // in storage.
            messageVO.LocalName = @"يجب أن تكون بداية السنة أكبر من نهاية السنة ";
            messageVO.EnglishName = @"the start of Year must be bigger than the  Year end";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 74  يجب أن تكون سنة مالتوة واحدة فقط نشطة
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 74;
            messageVO.LocalName = @"يجب أن تكون سنة مالية واحدة فقط نشطة";
            messageVO.EnglishName = @"Only one current Year must be active";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 75 عنوان البريد الإلكتروني غير صحيح ، الرجاء كتابة عنوان البريد الإلكتروني مرة أخرى
            // Number 75. The texts mention an email address but contain none, and nothing here
            // validates addresses.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 75;
            messageVO.LocalName = @"عنوان البريد الإلكتروني غير صحيح ، الرجاء كتابة عنوان البريد الإلكتروني مرة أخرى";
            messageVO.EnglishName = @"Email Address is incorrect , Please type the email address again";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 76 الممثل لا يمكن أن يكون فارغًا ، يرجى تحديد ممثل
            // Number 76. The English text is longer and more detailed than the Arabic one; each is
            // stored as given.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 76;
            messageVO.LocalName = @"يرجى تحديد مندوب";
            messageVO.EnglishName = @"Representative can not be Null , Please a Representative";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 77 Commission can not be Zero, Please type an amount
            // Number 77. The word Zero appears as text only; no amount is checked in this method.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 77;
            messageVO.LocalName = @"العمولة لا يمكن أن تكون صفر ، يرجى كتابة المبلغ";
            messageVO.EnglishName = @"Commission can not be Zero, Please type an amount";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 78 البيان فارغ ، يرجى ملء البيان
            // Numbers 78, 85 and 105 all concern a note; they are three keys with three guards.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 78;
            messageVO.LocalName = @"يرجى كتابة البيان";
            messageVO.EnglishName = @"Please type Note";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 79 من تاريخ الحركة ويجب أن تكون أصغر إلى تاريخ الحركة
            // Number 79. Its texts compare two dates in words; no dates are read or compared here.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 79;
            messageVO.LocalName = @"من تاريخ الحركة يجب ان يكون أصغر الى تاريخ الحركة";
            messageVO.EnglishName = @"From the date of movement must be smaller to the date of movement";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 80 يجب ألا يكون عدد الأيام أكبر من العدد المحدد لعملية الإقامة
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 80;
            // Both texts of number 80 end on "than" with no trailing space, so a value joined
            // directly would touch the last word: adding "30" gives "...Longer than30". Any
            // separator has to come from whatever joins them.
            messageVO.LocalName = @"عدد الأيام يجب ألا يكون أكبر من";
            messageVO.EnglishName = @"Number of Days Must Not Be Longer than";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 81 الوحدة غير متوفرة
            // Number 81 uses the same property-unit wording in English as number 50, but the two
            // are different keys.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 81;
            messageVO.LocalName = @"الوحدة غير متاحة ، يرجى تحديد وحدة أخرى";
            messageVO.EnglishName = @"The Unit Is Not Available, Please select another property unit";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 82 هذا الرقم أكبر من الصفر
            // Number 82. "Greater Than Zero" is spelled out in text; no number is compared here.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 82;
            messageVO.LocalName = @"يجب أن يكون هذا الرقم أكبر من الصفر ، يرجى تحديد رقم آخر";
            messageVO.EnglishName = @"this number must be Greater Than Zero, Please select another number";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 83 يرجى تحديد النوع
            // Numbers 83 and 84 are short requests. Number 84's Arabic text carries a trailing
            // space, which is stored as well.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 83;
            messageVO.LocalName = @"يرجى تحديد النوع";
            messageVO.EnglishName = @"Please select Type";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 84 يرجى تحديد حساب لحركة المعاملة
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 84;
            messageVO.LocalName = @"يرجى تحديد حساب ";
            messageVO.EnglishName = @"Please select an Account";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 85 البيان طويلة جدًا ، يرجى كتابة بيان أقصر
            // Number 85. Although its text says a note is too long, this method sets no limit on
            // the length of any text it stores.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 85;
            messageVO.LocalName = @"البيان طويلة جدًا ، يرجى كتابة بيان أقصر";
            messageVO.EnglishName = @"the Note is too Long, Please type a shorter Note";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 86 تم استخدام جميع انواع الصيانة
            // Number 86. Each block is independent, so adding or removing this one does not change
            // how any other entry is written.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 86;
            messageVO.LocalName = @"تم استخدام جميع أنوع الصيانة";
            messageVO.EnglishName = @"the Contract has NO more Maintenance Kind Left";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 87 يرجى تحديد الحساب الافتراضي
            // Number 87. The default account named here is not looked up; only the message texts
            // are prepared.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 87;
            messageVO.LocalName = @"يرجى تحديد الحساب الافتراضي";
            messageVO.EnglishName = @"Please define the default account";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion

            #region /// define 88 يمكنك تحديد موظف واحد لكل تسجيل الدخول
            // Numbers 88, 89 and 91 concern attendance times; each is checked and written on its
            // own.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 88;
            messageVO.LocalName = @"يمكنك تحديد موظف واحد فقط لكل دوام";
            messageVO.EnglishName = @"You can define one Employee ONLY per attendance";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 89 يوجد تداخل في وقت تسجيل الدخول والخروج مع بقية الأوقات
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 89;
            messageVO.LocalName = @"يوجد تداخل في وقت الدخول او الخروج مع بقية الأوقات";
            messageVO.EnglishName = @"the TimeIn or TimeOut clashes in one of the other times";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion


            #region /// define 90 تم إدخال الحركة سابقا
            // Numbers 90 and 105 both say something has already been captured; they remain
            // separate keys.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 90;
            messageVO.LocalName = @"تم إدخال الحركة سابقا";
            messageVO.EnglishName = @"the Item has been captured";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion
            #region /// define 91 الرجاء تسجيل الخروج اولا
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 91;
            messageVO.LocalName = @"يرجى تسجيل الخروج اولا";
            messageVO.EnglishName = @"Please capture logout first";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion            
            #region /// define 92 يرجى كتابة المبلغ المستلم
            // Number 92. Its guard and write run only after number 91's block has finished without
            // throwing.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 92;
            messageVO.LocalName = @"يرجى كتابة المبلغ المستلم";
            messageVO.EnglishName = @"Please type the Amount Received";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion            
            #region /// define 93 تم بيع الكمية
            // Number 93. The English text is in title case, and case is part of the stored value.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 93;
            messageVO.LocalName = @"تم بيع الكمية";
            messageVO.EnglishName = @"Quantity Has Been Sold";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion            
            #region /// define 94 يرجى ادخال انتهاء الصلاحية
            // Numbers 94 and 102 both concern expiry dates; each has its own number and guard.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 94;
            messageVO.LocalName = @"يرجى إدخال انتهاء الصلاحية";
            messageVO.EnglishName = @"Please indicate Expiry Date";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion               
            #region /// define 95 يرجى عدم ترك هذا الحقل فارغًا
            // Number 95. Null appears as a word in the English text; no null value is involved in
            // building this entry.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 95;
            messageVO.LocalName = @"يرجى عدم ترك هذا الحقل فارغًا";
            messageVO.EnglishName = @"Please do not leave this Field Null";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion          
            #region /// define 96 يجب أن يكون المبلغ يساوي
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 96;
            // Like number 80, these texts end with no trailing space, so a value joined directly
            // runs into the final word: "The amount must be equal to" plus "5" gives "...equal
            // to5".
            messageVO.LocalName = @"يجب أن يكون المبلغ يساوي";
            messageVO.EnglishName = @"The amount must be equal to";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion   
            #region /// define 97 يجب إضافة الطلبيات أولا
            // Number 97 asks for orders to be added first; whether any were added is not checked
            // here.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 97;
            messageVO.LocalName = @"يجب إضافة الطلبيات أولا";
            messageVO.EnglishName = @"Please add orders first";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion   

            #region /// define 98 يجب أن يكون الخاصية مطابقًه
            // Number 98. Both texts are short statements and, like most here, verbatim strings.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 98;
            messageVO.LocalName = @"يجب أن يكون الخاصية مطابقًه";
            messageVO.EnglishName = @"The Property must be correspond";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion   
            #region /// define 99  يجب أن يتم الحذف بترتيب تنازلي
            // Number 99. The descending order in its text refers to deletion; the entries in this
            // method are written in ascending number order.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 99;
            messageVO.LocalName = @"يجب أن يتم الحذف بترتيب تنازلي";
            messageVO.EnglishName = @"Deleting must be done by descending order";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion   

            #region /// define 100 يجب أن يكون المبلغ أكبر من
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 100;
            // Like number 96, there is no trailing space after "Greater Than", so a value joined
            // directly would run into it, as in "Greater Than100".
            messageVO.LocalName = @"يجب أن يكون المبلغ أكبر من";
            messageVO.EnglishName = @"The amount must be Greater Than";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion  
            #region /// define 101 تم الانتهاء من الاحتساب
            // Number 101 is a completion notice rather than a request, but it is stored the same
            // way.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 101;
            messageVO.LocalName = @"تم الانتهاء من الاحتساب";
            messageVO.EnglishName = @"The calculation is completed";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion  
            #region /// define 102 العنصر لا يحتوي على ميزة تاريخ إنتهاء الصلاحية
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 102;
            // The Arabic text includes an Arabic comma; characters of any script pass through to
            // Persist unchanged.
            messageVO.LocalName = @"لا يحتوي العنصر على ميزة تاريخ انتهاء الصلاحية ، يرجى تعيين ميزة تاريخ انتهاء الصلاحية";
            messageVO.EnglishName = @"Item Has No Expiry date feature,Please set Expiry Date feature";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion  
            #region /// define 105 تم إدخال البيان سابقا
            messageVO = new Data.VO.Commons.MessageVO();
            // Number 105 comes right after 102 in this method. Nothing here depends on the numbers
            // being consecutive, so the guard and write work the same.
            messageVO.Number = 105;
            messageVO.LocalName = @"تم إدخال البيان سابقا";
            messageVO.EnglishName = @"the Note has been captured already";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion 
            #region /// define 106  هناك بعض الفواتير قيد الإنتظار
            // Number 106. Like every entry, it is decided by its own isNumerExist call, whatever
            // the previous blocks did.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 106;
            messageVO.LocalName = @"هناك بعض الفواتير قيد الإنتظار";
            messageVO.EnglishName = @"there are some invoices On Hold";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion 
            #region /// define 107 لا يمكن تحصيل الشيكات المحذوفه
            // Last entry: once its guard and any write finish, the method returns. A new entry
            // goes after this block, with a number no block uses and the same four steps: new
            // object, number, both texts, guard.
            messageVO = new Data.VO.Commons.MessageVO();
            messageVO.Number = 107;
            messageVO.LocalName = @"لا يمكن تحصيل الشيكات المحذوفه";
            messageVO.EnglishName = @"Deleted checks cannot be collected";

            if (messageDAO.isNumerExist(messageVO.Number))
                messageDAO.Persist(messageVO);
            #endregion 
        }
    }
}
