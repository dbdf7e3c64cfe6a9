-- Sample data for examples/028.cs: two tables joined by a foreign key, and one procedure.
DROP TABLE IF EXISTS sales;
DROP TABLE IF EXISTS region;
CREATE TABLE region (region_id INT PRIMARY KEY, name VARCHAR(40) NOT NULL) ENGINE=InnoDB;
CREATE TABLE sales (sale_id INT PRIMARY KEY, region_id INT NOT NULL, quarter CHAR(2) NOT NULL, amount DECIMAL(10,2) NOT NULL,
  CONSTRAINT fk_sales_region FOREIGN KEY (region_id) REFERENCES region (region_id)) ENGINE=InnoDB;
INSERT INTO region VALUES (1, 'North'), (2, 'South');
INSERT INTO sales VALUES (1, 1, 'Q1', 120.00), (2, 1, 'Q2', 150.00), (3, 2, 'Q1', 90.50);
DROP PROCEDURE IF EXISTS sales_of;
CREATE PROCEDURE sales_of(IN p_region INT) SELECT quarter, amount FROM sales WHERE region_id = p_region;
