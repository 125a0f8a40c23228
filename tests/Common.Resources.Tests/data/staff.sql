-- J24-J25 (staff planning, holidays): employees, holiday types and rows 4001-4999, outlets 41-42.
INSERT INTO Employee (ID, IDEmployee, Prenom, Nom, CodeBarre, IDMainPos, Active, Rate, QteHolidayDaysPerYear) VALUES
 (4001, 'E4001', 'Jean', 'Dupont', 'EMP4001', 41, 1, 12.5, 20),
 (4002, 'E4002', 'Marie', 'Lambert', 'EMP4002', 42, 1, 14, 20);

-- Another employee's shift in the week of 4 March 2024 and 4001's shift the week after: the week reset keeps both.
INSERT INTO EZH_Planning_Horaire (ID, DateTimeStart, DateTimeStop, PlageHoraire, DBIDEmp, IDMainPOS, HoursWorked, HSHHours) VALUES
 (4001, '2024-03-05 10:00:00', '2024-03-05 14:00:00', 0, 4002, 41, 4, 0),
 (4002, '2024-03-11 10:00:00', '2024-03-11 14:00:00', 0, 4001, 41, 4, 0);

INSERT INTO EmpHolidayType (ID, Type, Active, VisiblePDA) VALUES
 (4001, 'Congé annuel', 1, 1),
 (4002, 'Petit chômage', 1, 1),
 (4003, 'Récupération', 1, 0),
 (4004, 'Ancien congé', 0, 1);

-- 4001: a pending day on 2 July 2024 at outlet 41 (replaced by the new request), an accepted day and the same day at outlet 42 (kept).
-- 4002: one accepted day this year; a pending day this year and an accepted day last year do not count.
INSERT INTO EmpHoliday (ID, DateHoliday, TypeHoliday, IDEmployee, DateDemande, IDMainPOS, EtatDemande) VALUES
 (4001, '2024-07-02', 4002, 4001, '2024-06-01', 41, 0),
 (4002, '2024-07-03', 4001, 4001, '2024-06-01', 41, 1),
 (4003, '2024-07-02', 4001, 4001, '2024-06-01', 42, 0),
 (4004, MAKEDATE(YEAR(CURDATE()), 32), 4001, 4002, MAKEDATE(YEAR(CURDATE()), 1), 42, 1),
 (4005, MAKEDATE(YEAR(CURDATE()), 33), 4001, 4002, MAKEDATE(YEAR(CURDATE()), 1), 42, 0),
 (4006, MAKEDATE(YEAR(CURDATE()) - 1, 32), 4001, 4002, MAKEDATE(YEAR(CURDATE()) - 1, 1), 42, 1);
