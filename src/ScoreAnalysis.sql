create table tb_ClassInfo(classid integer primary key autoincrement, classname text, classstunum integer);
create table tb_SubjectInfo(subjectid integer primary key autoincrement, subjectname text);
create table tb_ExamInfo(examid integer primary key autoincrement, examname text, examclassid integer, examsubjectid integer, examfullscore real, exampassscore real, examoutstandingscore real, examdate text, examserialnumber integer);
create table tb_ScoreInfo(scoreid integer primary key autoincrement, scorestudentexamid integer);
insert into tb_ClassInfo(classname, classstunum) values('一班', 40), ('二班', 38);
insert into tb_SubjectInfo(subjectname) values('语文'), ('数学');
