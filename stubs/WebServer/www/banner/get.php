[general]
version=1
count=1

[1]
image=http://www.ralbevel.example/banner/banner1.png
upload=2026-01-01
start_date=2026-01-01
end_date=2027-12-31
expires=0
priority=1
shop_link=http://www.ralbevel.example/
duration=30
language=1033
