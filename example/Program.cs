/*
 * Seeds a site database named on the command line and prints what it holds. It points the shared
 * connection string at that file and runs the schema script when the file did not exist. It then
 * adds one category and two articles, lists that category's articles and prints their count.
 */
using System;
using System.Data;
using System.IO;
using accessService;
using DBUtility;
using Model;

// Usage: dotnet run --project example -- site.db
bool isNew = !File.Exists(args[0]);
accessHelper.conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + args[0];
// Only a path that held no file gets the schema, because isNew was taken before any database call.
if (isNew)
    accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "schema.sql")));

articleCategoryDAL categories = new articleCategoryDAL();
categories.Insert(new articleCategory(0, "News", "News", "news", "", "news", "Site news"));
int categoryId = categories.getByName("news").Id;

articleDAL articles = new articleDAL();
string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
articles.insert(new article(0, "Site opens", categoryId, "", 1, now, "editor", "", "The site is open.", 1, 0, 1, 0));
articles.insert(new article(0, "First issue out", categoryId, "", 1, now, "editor", "", "Read the first issue.", 1, 0, 1, 0));

foreach (article a in articles.getTextList(0, 10, categoryId, 1, 0, "id"))
    Console.WriteLine(a.Id + " " + a.articleTitle);
Console.WriteLine("count: " + articles.getqCount(categoryId, 1, 0));
