create table article(Id integer primary key, articleTitle text, articleCategoryId integer, articleThumbnails text, articleAuthorId integer, createTime text, articleFrom text, articleSummary text, articleText text, isShow integer, isTop integer, states integer, Hits integer);
create table articleCategory(Id integer primary key, categoryTitle text, categoryName text, categoryEname text, BZ text, categoryKeyowrds text, categoryDesption text);
create table comments(Id integer primary key, commentType integer, commentAId integer, commentIP text, commentFrom text, commentText text, commentTime text, commentShow integer);
create table flink(Id integer primary key, linkTitle text, linkUrl text);
create table infoPage(Id integer primary key, PageName text, PageUrl text, PageContent text);
create table siteInfo(Id integer primary key, siteName text, siteTitle text, siteUrl text, siteKeywords text, siteDesption text, siteCopyRight text);
create table siteNav(Id integer primary key, navText text, navUrl text, navSequence integer);
create table userInfo(Id integer primary key, userName text, userMail text, userQQ text, userTX text, userBrithday text, userSex integer, userQM text, userOpenId text, userPassword text, userType integer);
create table userType(Id integer primary key, TypeName text);
