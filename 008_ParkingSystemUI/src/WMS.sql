-- WMS.db: the tables of the warehouse data (BusinessWMS). Dates are text yyyy-MM-dd.
create table wmsInStock(barcode varchar(50), quantity int, price decimal(10,2), inDate varchar(20));
create table wmsOutStock(barcode varchar(50), quantity int, price decimal(10,2), outDate varchar(20));
create table wmsPdStock(barcode varchar(50), quantity int, price decimal(10,2), pdDate varchar(20));
