using System;
using System.Data.SQLite;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows;

namespace zenteVo
{
    /// <summary>
    /// MainWindow.xaml に対するインタラクション ロジック
    /// </summary>
    public partial class MainWindow
    {

        /// <summary>
        /// Handles one step of the run: clentype picks a category (1 to 8) or its completion (11 to
        /// 18), filename and filepath locate the file, and pro is the progress value shown on
        /// maincircle1. It reads and writes WPF controls, so it has to run on the window's
        /// dispatcher thread. Any other clentype only computes the directory name and changes
        /// nothing on screen.
        /// </summary>
        private void Clenallworkdemo1(int i, int clentype, string filename, string filepath, int pro)
        {
            // filename must not be null, since ToString is called on it before any branch is
            // chosen.
            string strfilename = filename.ToString();//ファイル名
            string strfilepath = filepath;
            // The deleted file is rebuilt from this directory plus filename, while its size is
            // read from filepath. The two match when filename is the last segment of filepath:
            // filepath C:\Temp\a.tmp with filename a.tmp gives directory C:\Temp and rebuilds
            // C:\Temp\a.tmp.
            string directoryname = System.IO.Path.GetDirectoryName(strfilepath);

            // Category 1 works on the controls prefixed temp. The total-file label gives way to a
            // spinner, and the shared status line shows the label from the window resources, the
            // current file name and the progress value.
            if (clentype == 1)
            {
                temptotfile.Visibility = Visibility.Hidden;
                tempCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;

                // A file that cannot be measured (missing, inaccessible or a bad path) counts as 0
                // bytes, so the delete below still runs and the byte total grows by nothing.
                try
                {
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    // When the file is already gone, nothing is counted: neither counter moves and
                    // no list receives the path.
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // The bare catch below covers the delete and every update after it, so
                            // a failure at any of these steps is booked as an in-use file. For
                            // example, a locked file makes File.Delete throw and its path lands in
                            // listBoxtemp1.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            // Running byte total shared by all categories: with totalfileSize
                            // showing 1024 and a 2048-byte file, the text becomes 3072. The text
                            // is parsed with the current culture's number format.
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            // The count exists only as the control's text, so "5" is read back,
                            // becomes 6, and is written out again.
                            int tempointclearlen = int.Parse(temptotclen.Text) + 1;//カウントを1つ上げる
                            this.temptotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // listBoxtemp1 collects the paths this category could not delete,
                            // separate from logfilelist, which holds deleted paths from every
                            // category.
                            listBoxtemp1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(temptotUsed.Text) + 1;//カウントを1つ上げる
                            this.temptotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    // An IOException escaping the existence check is also counted as in use, but
                    // here the path is not added to listBoxtemp1.
                    int tempointusedlen = int.Parse(temptotUsed.Text) + 1;//カウントを1つ上げる
                    this.temptotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            // Codes 11 to 17 close a category: the spinner is hidden, the done marker is shown,
            // and the main ring is reset to 0 for the next category. Each completion test is
            // chained by else to the next category's file branch, but clentype holds one value, so
            // at most one of the pair runs.
            if (clentype == 11)
            {
                tempCircleload.Visibility = Visibility.Hidden;
                tempok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 2)
            {
                // Category 2 repeats the category 1 steps on the controls prefixed Cache.
                Cachetotfile.Visibility = Visibility.Hidden;
                CacheCircleload.Visibility = Visibility.Visible;

                // From here on, resource keys are one below the code: code 2 reads lblclentype1,
                // code 3 reads lblclentype2, and so on up to code 8 reading lblclentype7. Only
                // code 1 uses the bare lblclentype.
                string clentype1 = this.Resources["lblclentype1"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                // pro is shown as given; the method neither clamps nor computes it.
                maincircle1.Value = pro;
                double strFileSize = 0;
                try
                {
                    // As in category 1, an unreadable size falls back to 0.
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // Deleting here and updating the display afterwards means the counters
                            // move only after the file is removed from disk.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Cachetotclen.Text) + 1;//カウントを1つ上げる
                            this.Cachetotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // Paths that could not be deleted in this category collect in
                            // listBoxcacheresult1.
                            listBoxcacheresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(CachetotUsed.Text) + 1;//カウントを1つ上げる
                            this.CachetotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    // The in-use count also rises for an IOException that escapes the existence
                    // check.
                    int tempointusedlen = int.Parse(CachetotUsed.Text) + 1;//カウントを1つ上げる
                    this.CachetotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }

            }
            if (clentype == 12)
            {
                // Code 12 finishes category 2 and returns the ring to 0.
                CacheCircleload.Visibility = Visibility.Hidden;
                Cacheok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 3)
            {
                // Category 3 uses the controls prefixed Search and the resource lblclentype2.
                Searchtotfile.Visibility = Visibility.Hidden;
                SearchCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype2"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;
                try
                {
                    // The size comes from filepath itself, not the rebuilt path used for the
                    // existence check and the delete.
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // On success, the size is added to the shared byte total and the path
                            // to logfilelist before Searchtotclen is raised, all inside the same
                            // try.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Searchtotclen.Text) + 1;//カウントを1つ上げる
                            this.Searchtotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // Failures in this category collect in listBoxsearchresult1 and are
                            // counted in SearchtotUsed.
                            listBoxsearchresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(SearchtotUsed.Text) + 1;//カウントを1つ上げる
                            this.SearchtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    int tempointusedlen = int.Parse(SearchtotUsed.Text) + 1;//カウントを1つ上げる
                    this.SearchtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            if (clentype == 13)
            {
                // Code 13 finishes category 3.
                SearchCircleload.Visibility = Visibility.Hidden;
                Searchok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 4)
            {
                // Category 4 uses the controls prefixed Log and the resource lblclentype3.
                Logtotfile.Visibility = Visibility.Hidden;
                LogCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype3"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;
                try
                {
                    // A 0-byte fallback still lets a deleted file raise the cleared count while
                    // adding nothing to the total.
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // As in the other categories, the existence check runs right before
                            // the delete, so a file removed in between makes File.Delete the step
                            // that fails or succeeds.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Logtotclen.Text) + 1;//カウントを1つ上げる
                            this.Logtotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // Failures here collect in listBoxlogresult1, which is kept apart from
                            // logfilelist.
                            listBoxlogresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(LogtotUsed.Text) + 1;//カウントを1つ上げる
                            this.LogtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    int tempointusedlen = int.Parse(LogtotUsed.Text) + 1;//カウントを1つ上げる
                    this.LogtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            if (clentype == 14)
            {
                // Code 14 finishes category 4.
                LogCircleload.Visibility = Visibility.Hidden;
                Logok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 5)
            {
                // Category 5 uses the controls prefixed Prefetch and the resource lblclentype4.
                Prefetchtotfile.Visibility = Visibility.Hidden;
                PrefetchCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype4"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;

                try
                {
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // A successful delete raises Prefetchtotclen, and any exception from
                            // here on raises PrefetchtotUsed instead.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Prefetchtotclen.Text) + 1;//カウントを1つ上げる
                            this.Prefetchtotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // The failed path goes to listBoxPrefetchresult1 before
                            // PrefetchtotUsed is raised.
                            listBoxPrefetchresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(PrefetchtotUsed.Text) + 1;//カウントを1つ上げる
                            this.PrefetchtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    int tempointusedlen = int.Parse(PrefetchtotUsed.Text) + 1;//カウントを1つ上げる
                    this.PrefetchtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            if (clentype == 15)
            {
                // Code 15 finishes category 5.
                PrefetchCircleload.Visibility = Visibility.Hidden;
                Prefetchok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 6)
            {
                // Category 6 uses the controls prefixed Recent and the resource lblclentype5.
                Recenttotfile.Visibility = Visibility.Hidden;
                RecentCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype5"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;
                try
                {
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // The shared byte total keeps growing across categories: after 3072
                            // bytes from earlier ones, a 512-byte file here shows 3584.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Recenttotclen.Text) + 1;//カウントを1つ上げる
                            this.Recenttotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // Failures here collect in listBoxrecentresult1.
                            listBoxrecentresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(RecenttotUsed.Text) + 1;//カウントを1つ上げる
                            this.RecenttotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    int tempointusedlen = int.Parse(RecenttotUsed.Text) + 1;//カウントを1つ上げる
                    this.RecenttotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            if (clentype == 16)
            {
                // Code 16 finishes category 6.
                RecentCircleload.Visibility = Visibility.Hidden;
                Recentok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 7)
            {
                // Category 7 uses the controls prefixed Error and the resource lblclentype6.
                Errortotfile.Visibility = Visibility.Hidden;
                ErrorCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype6"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;
                try
                {
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // A success raises Errortotclen, and a failure raises ErrortotUsed.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Errortotclen.Text) + 1;//カウントを1つ上げる
                            this.Errortotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // Failures here collect in listBoxerrorresult1.
                            listBoxerrorresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(ErrortotUsed.Text) + 1;//カウントを1つ上げる
                            this.ErrortotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    int tempointusedlen = int.Parse(ErrortotUsed.Text) + 1;//カウントを1つ上げる
                    this.ErrortotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            if (clentype == 17)
            {
                // Code 17 finishes category 7.
                ErrorCircleload.Visibility = Visibility.Hidden;
                Errorok.Visibility = Visibility.Visible;
                maincircle1.Value = 0;
            }
            else if (clentype == 8)
            {
                // Category 8 uses the controls prefixed Thumbnail and the resource lblclentype7.
                // It is the last file branch.
                Thumbnailtotfile.Visibility = Visibility.Hidden;
                ThumbnailCircleload.Visibility = Visibility.Visible;

                string clentype1 = this.Resources["lblclentype7"] as string;
                CleenFiletype.Text = clentype1;
                CleenFileName.Text = strfilename.ToString();
                maincircle1.Value = pro;
                double strFileSize = 0;
                try
                {
                    strFileSize = (new System.IO.FileInfo(strfilepath)).Length;
                }
                catch
                {
                    strFileSize = 0;
                }

                try
                {
                    if (File.Exists(System.IO.Path.Combine(directoryname, strfilename)))
                    {
                        try
                        {
                            // On success, the path is added to logfilelist, the same list every
                            // other category writes to.
                            File.Delete(System.IO.Path.Combine(directoryname, strfilename));
                            double tempTotalfilesize1 = Convert.ToDouble(strFileSize) + Convert.ToDouble(totalfileSize.Text);
                            this.totalfileSize.Text = tempTotalfilesize1.ToString();
                            logfilelist.Items.Add(strfilepath);
                            int tempointclearlen = int.Parse(Thumbnailtotclen.Text) + 1;//カウントを1つ上げる
                            this.Thumbnailtotclen.Text = tempointclearlen.ToString();//画面に表示する。
                        }
                        catch
                        {
                            // Failures here collect in listBoxthumbnialresult1.
                            listBoxthumbnialresult1.Items.Add(strfilepath);
                            int tempointusedlen = int.Parse(ThumbnailtotUsed.Text) + 1;//カウントを1つ上げる
                            this.ThumbnailtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    int tempointusedlen = int.Parse(ThumbnailtotUsed.Text) + 1;//カウントを1つ上げる
                    this.ThumbnailtotUsed.Text = tempointusedlen.ToString();//画面に表示する。
                }
            }
            // Code 18 finishes category 8. Its test is not chained by else to a following branch,
            // because no category follows.
            if (clentype == 18)
            {
                ThumbnailCircleload.Visibility = Visibility.Hidden;
                Thumbnailok.Visibility = Visibility.Visible;

                // Unlike codes 11 to 17, which reset the ring to 0, this leaves maincircle1 full
                // at 100 once the last category closes.
                maincircle1.Value = 100;
            }
        }
    }
}
